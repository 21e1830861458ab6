/*
 * Carries each remote call of the service over a Thrift protocol pair: the outgoing protocol
 * oprot_ writes requests and the incoming protocol iprot_ reads replies. Each public call method
 * runs its send_ method, which writes one Call message named after the operation and flushes the
 * transport, and then its recv_ method, which blocks for the reply, decodes the matching _result
 * struct and either returns its success value or throws. A server-side TApplicationException is
 * rethrown as is, and a declared exception field is rethrown as the typed exception it holds.
 * Replies are matched to calls only by their order on the stream, so every send_ must be followed
 * by its own recv_ before any other call is sent on the same client.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Thrift;
using Thrift.Protocol;

namespace sytavex
{
  namespace thrift
  {
    public partial class ServiceInterface
    {
      public partial class Client : IDisposable, ServiceInterface.Iface, ServiceInterface.ISync
      {

        /// <summary>
        /// Reads one reply and turns it into a value or an exception. A TApplicationException reply
        /// is read and thrown at once. Otherwise the success field is checked first, then E1
        /// through E5 in that fixed order, and the first one set decides the outcome. For example,
        /// a result with both e2 and e4 set throws E2. If no field is set, MissingResult is thrown
        /// instead of returning a default value.
        /// </summary>
        public ProjectionElement recv_GetProjectionElement()

        {
          // The message header's name and sequence id are not compared with the call that was
          // sent; only its type is checked.
          TMessage msg = iprot_.ReadMessageBegin();
          // An Exception-type message carries a TApplicationException in place of the _result
          // struct, so it must be decoded with TApplicationException.Read rather than with
          // result.Read.
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            // The message is ended before the throw so that iprot_ is left at the start of the
            // next message and the client can still be used afterwards.
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.GetProjectionElement_result result = new ServiceInterface.GetProjectionElement_result();
          // The result struct's Read fills the __isset flags, and the checks below rely on those
          // flags rather than on null tests of the fields.
          result.Read(iprot_);
          // The message is ended here, before any return or throw below, for the same reason as on
          // the exception path: the stream must be at the next message boundary whichever branch
          // is taken.
          iprot_.ReadMessageEnd();
          // Success is tested before any error field, so a reply with a value is returned even if
          // an error flag were also set.
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          if (result.__isset.e5) {
            throw result.E5;
          }
          // Reached when the reply decoded cleanly but set neither success nor any of the five
          // error fields.
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetProjectionElement failed: unknown result");
        }

        /// <summary>
        /// Sends the element and waits for the acknowledgement. There is no return value, and a
        /// declared server error arrives as an exception thrown from recv_UpdateProjectionElement.
        /// </summary>
        public void UpdateProjectionElement(ProjectionElement projectionElement)
        {
          send_UpdateProjectionElement(projectionElement);
          recv_UpdateProjectionElement();
        }

        /// <summary>
        /// Writes one Call message for the operation "UpdateProjectionElement". The header, then
        /// the args struct, then the message end must be written in that order, and the transport
        /// is flushed so that the request leaves before the matching recv_ starts blocking for a
        /// reply.
        /// </summary>
        public void send_UpdateProjectionElement(ProjectionElement projectionElement)
        {
          // seqid_ goes into the header as it stands; it is not changed anywhere in this client
          // code.
          oprot_.WriteMessageBegin(new TMessage("UpdateProjectionElement", TMessageType.Call, seqid_));
          ServiceInterface.UpdateProjectionElement_args args = new ServiceInterface.UpdateProjectionElement_args();
          args.ProjectionElement = projectionElement;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          // Without the flush, a buffered transport could keep the request and leave the following
          // recv_ waiting for a reply to a call the server never received.
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Follows the same reading steps as recv_GetProjectionElement, but there is no success
        /// field to return. The call counts as succeeded when none of E1 through E5 is set, and
        /// otherwise the first set field in that order is thrown.
        /// </summary>
        public void recv_UpdateProjectionElement()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.UpdateProjectionElement_result result = new ServiceInterface.UpdateProjectionElement_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          if (result.__isset.e5) {
            throw result.E5;
          }
          // The normal ending: the reply held no declared error.
          return;
        }

        /// <summary>
        /// Fetches one element by name with a blocking round trip. A null return is possible only
        /// if the server sets the success flag with an empty value; an unset flag throws instead.
        /// </summary>
        public Element3d GetElement3d(string name)
        {
          send_GetElement3d(name);
          return recv_GetElement3d();
        }

        /// <summary>
        /// Serializes the name into GetElement3d_args under the operation name "GetElement3d" and
        /// flushes the transport.
        /// </summary>
        public void send_GetElement3d(string name)
        {
          oprot_.WriteMessageBegin(new TMessage("GetElement3d", TMessageType.Call, seqid_));
          ServiceInterface.GetElement3d_args args = new ServiceInterface.GetElement3d_args();
          args.Name = name;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Decodes the GetElement3d reply: it returns Success when that flag is set, throws E1
        /// through E5 in order when one of them is set, and throws MissingResult otherwise.
        /// </summary>
        public Element3d recv_GetElement3d()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.GetElement3d_result result = new ServiceInterface.GetElement3d_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // The return happens after ReadMessageEnd, so the next call starts reading at a fresh
          // message.
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          if (result.__isset.e5) {
            throw result.E5;
          }
          // The message text names the operation so that a missing result can be traced to this
          // call.
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetElement3d failed: unknown result");
        }

        /// <summary>
        /// Pushes the element to the server and waits for the reply; it returns only when none of
        /// the declared errors came back.
        /// </summary>
        public void UpdateElement3d(Element3d el)
        {
          send_UpdateElement3d(el);
          recv_UpdateElement3d();
        }

        /// <summary>
        /// Writes the element as the El field of UpdateElement3d_args and flushes, and the matching
        /// reply must then be read by recv_UpdateElement3d.
        /// </summary>
        public void send_UpdateElement3d(Element3d el)
        {
          oprot_.WriteMessageBegin(new TMessage("UpdateElement3d", TMessageType.Call, seqid_));
          ServiceInterface.UpdateElement3d_args args = new ServiceInterface.UpdateElement3d_args();
          args.El = el;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Void reply handling with five possible error fields, checked from E1 to E5; the first
        /// one set is thrown.
        /// </summary>
        public void recv_UpdateElement3d()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.UpdateElement3d_result result = new ServiceInterface.UpdateElement3d_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // Only one error is ever raised per reply, even if the server set several of them.
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          if (result.__isset.e5) {
            throw result.E5;
          }
          return;
        }

        /// <summary>
        /// Fetches a polyline by name; onlyAttributes is passed through to the server unchanged and
        /// is not read anywhere in this client.
        /// </summary>
        public Polyline GetPolyLine(string name, bool onlyAttributes)
        {
          send_GetPolyLine(name, onlyAttributes);
          return recv_GetPolyLine();
        }

        /// <summary>
        /// Both arguments go into one GetPolyLine_args struct, so name and onlyAttributes arrive in
        /// a single message.
        /// </summary>
        public void send_GetPolyLine(string name, bool onlyAttributes)
        {
          oprot_.WriteMessageBegin(new TMessage("GetPolyLine", TMessageType.Call, seqid_));
          ServiceInterface.GetPolyLine_args args = new ServiceInterface.GetPolyLine_args();
          args.Name = name;
          // A bool has no unset state on this side, so false is written as a real value whenever
          // the caller passes false.
          args.OnlyAttributes = onlyAttributes;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Decodes the GetPolyLine reply the same way as the other value calls: Success first, then
        /// E1 through E5, then MissingResult.
        /// </summary>
        public Polyline recv_GetPolyLine()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.GetPolyLine_result result = new ServiceInterface.GetPolyLine_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          if (result.__isset.e5) {
            throw result.E5;
          }
          // Also thrown when the reply is a normal Reply message whose struct carried no fields at
          // all.
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetPolyLine failed: unknown result");
        }

        /// <summary>
        /// Stores a polyline on the server; unlike the update calls above, its reply declares only
        /// four error fields.
        /// </summary>
        public void SetPolyLine(Polyline poly)
        {
          send_SetPolyLine(poly);
          recv_SetPolyLine();
        }

        /// <summary>
        /// Sends the polyline as the Poly field of SetPolyLine_args and flushes.
        /// </summary>
        public void send_SetPolyLine(Polyline poly)
        {
          oprot_.WriteMessageBegin(new TMessage("SetPolyLine", TMessageType.Call, seqid_));
          ServiceInterface.SetPolyLine_args args = new ServiceInterface.SetPolyLine_args();
          args.Poly = poly;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Only E1 through E4 are checked here because SetPolyLine_result is read with four error
        /// fields; a reply with none of them set counts as success.
        /// </summary>
        public void recv_SetPolyLine()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.SetPolyLine_result result = new ServiceInterface.SetPolyLine_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          // Reached when no error flag is set.
          return;
        }

        /// <summary>
        /// Fetches a circle segment by name; the result is read by recv_GetCircleSegment on the
        /// same stream.
        /// </summary>
        public CircleSegment GetCircleSegment(string name)
        {
          send_GetCircleSegment(name);
          return recv_GetCircleSegment();
        }

        /// <summary>
        /// Writes the GetCircleSegment call with the name argument and flushes.
        /// </summary>
        public void send_GetCircleSegment(string name)
        {
          oprot_.WriteMessageBegin(new TMessage("GetCircleSegment", TMessageType.Call, seqid_));
          ServiceInterface.GetCircleSegment_args args = new ServiceInterface.GetCircleSegment_args();
          args.Name = name;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Same decoding order as the other getters: Success, E1 to E5, then MissingResult.
        /// </summary>
        public CircleSegment recv_GetCircleSegment()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.GetCircleSegment_result result = new ServiceInterface.GetCircleSegment_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          if (result.__isset.e5) {
            throw result.E5;
          }
          // Also raised when the reply carried only fields that this client does not check.
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetCircleSegment failed: unknown result");
        }

        /// <summary>
        /// Fetches a text element by name with one blocking round trip.
        /// </summary>
        public TextElement GetTextElement(string name)
        {
          send_GetTextElement(name);
          return recv_GetTextElement();
        }

        /// <summary>
        /// Writes the GetTextElement call with the name argument and flushes.
        /// </summary>
        public void send_GetTextElement(string name)
        {
          oprot_.WriteMessageBegin(new TMessage("GetTextElement", TMessageType.Call, seqid_));
          ServiceInterface.GetTextElement_args args = new ServiceInterface.GetTextElement_args();
          args.Name = name;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Returns Success when its flag is set and otherwise throws the first of E1 to E5 that is
        /// set, or MissingResult.
        /// </summary>
        public TextElement recv_GetTextElement()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.GetTextElement_result result = new ServiceInterface.GetTextElement_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          if (result.__isset.e5) {
            throw result.E5;
          }
          // Tells the caller that neither a value nor a declared error came back.
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetTextElement failed: unknown result");
        }

        /// <summary>
        /// Fetches an oval segment by name.
        /// </summary>
        public OvalSegment GetOvalSegment(string name)
        {
          send_GetOvalSegment(name);
          return recv_GetOvalSegment();
        }

        /// <summary>
        /// Writes the GetOvalSegment call with the name argument and flushes.
        /// </summary>
        public void send_GetOvalSegment(string name)
        {
          oprot_.WriteMessageBegin(new TMessage("GetOvalSegment", TMessageType.Call, seqid_));
          ServiceInterface.GetOvalSegment_args args = new ServiceInterface.GetOvalSegment_args();
          args.Name = name;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Same decoding order: Success, E1 to E5, MissingResult.
        /// </summary>
        public OvalSegment recv_GetOvalSegment()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.GetOvalSegment_result result = new ServiceInterface.GetOvalSegment_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          if (result.__isset.e5) {
            throw result.E5;
          }
          // Thrown only after all six flags have been tested.
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetOvalSegment failed: unknown result");
        }

        /// <summary>
        /// Fetches a nested list of points for a name: an outer list of inner lists of Vector3D
        /// values.
        /// </summary>
        public List<List<Vector3D>> GetLineList(string name)
        {
          send_GetLineList(name);
          return recv_GetLineList();
        }

        /// <summary>
        /// Writes the GetLineList call with the name argument and flushes.
        /// </summary>
        public void send_GetLineList(string name)
        {
          oprot_.WriteMessageBegin(new TMessage("GetLineList", TMessageType.Call, seqid_));
          ServiceInterface.GetLineList_args args = new ServiceInterface.GetLineList_args();
          args.Name = name;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Unlike the other getters, this one checks only four error fields after Success; a reply
        /// with none of them set ends in MissingResult.
        /// </summary>
        public List<List<Vector3D>> recv_GetLineList()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.GetLineList_result result = new ServiceInterface.GetLineList_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.success) {
            return result.Success;
          }
          // E1 is tested only after success is known to be absent, so a reply carrying a list
          // always returns that list.
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          // An empty outer list still counts as a result when the success flag is set; only an
          // unset flag reaches this throw.
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetLineList failed: unknown result");
        }

        /// <summary>
        /// Stores a circle segment on the server and waits until the reply is read.
        /// </summary>
        public void SetCircleSegment(CircleSegment circleSeg)
        {
          send_SetCircleSegment(circleSeg);
          recv_SetCircleSegment();
        }

        /// <summary>
        /// Sends the segment as the CircleSeg field of SetCircleSegment_args and flushes.
        /// </summary>
        public void send_SetCircleSegment(CircleSegment circleSeg)
        {
          oprot_.WriteMessageBegin(new TMessage("SetCircleSegment", TMessageType.Call, seqid_));
          ServiceInterface.SetCircleSegment_args args = new ServiceInterface.SetCircleSegment_args();
          args.CircleSeg = circleSeg;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Checks four error fields, E1 to E4, and returns normally when none of them is set.
        /// </summary>
        public void recv_SetCircleSegment()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.SetCircleSegment_result result = new ServiceInterface.SetCircleSegment_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          // Reached when no error flag is set.
          return;
        }

        /// <summary>
        /// Stores a text element on the server and waits until the reply is read.
        /// </summary>
        public void SetTextElement(TextElement textElement)
        {
          send_SetTextElement(textElement);
          recv_SetTextElement();
        }

        /// <summary>
        /// Sends the element as the TextElement field of SetTextElement_args and flushes.
        /// </summary>
        public void send_SetTextElement(TextElement textElement)
        {
          oprot_.WriteMessageBegin(new TMessage("SetTextElement", TMessageType.Call, seqid_));
          ServiceInterface.SetTextElement_args args = new ServiceInterface.SetTextElement_args();
          args.TextElement = textElement;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Checks four error fields, E1 to E4, and returns normally when none of them is set.
        /// </summary>
        public void recv_SetTextElement()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.SetTextElement_result result = new ServiceInterface.SetTextElement_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          return;
        }

        /// <summary>
        /// Stores an oval segment on the server and waits until the reply is read.
        /// </summary>
        public void SetOvalSegment(OvalSegment ovalSeg)
        {
          send_SetOvalSegment(ovalSeg);
          recv_SetOvalSegment();
        }

        /// <summary>
        /// Sends the segment as the OvalSeg field of SetOvalSegment_args and flushes.
        /// </summary>
        public void send_SetOvalSegment(OvalSegment ovalSeg)
        {
          oprot_.WriteMessageBegin(new TMessage("SetOvalSegment", TMessageType.Call, seqid_));
          ServiceInterface.SetOvalSegment_args args = new ServiceInterface.SetOvalSegment_args();
          args.OvalSeg = ovalSeg;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Checks four error fields, E1 to E4, and returns normally when none of them is set.
        /// </summary>
        public void recv_SetOvalSegment()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.SetOvalSegment_result result = new ServiceInterface.SetOvalSegment_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          return;
        }

        /// <summary>
        /// Fetches a group by name and returns it as a GeoTreeGroup.
        /// </summary>
        public GeoTreeGroup GetGroup(string name)
        {
          send_GetGroup(name);
          return recv_GetGroup();
        }

        /// <summary>
        /// Writes the GetGroup call with the name argument and flushes.
        /// </summary>
        public void send_GetGroup(string name)
        {
          oprot_.WriteMessageBegin(new TMessage("GetGroup", TMessageType.Call, seqid_));
          ServiceInterface.GetGroup_args args = new ServiceInterface.GetGroup_args();
          args.Name = name;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Same decoding order as the other getters: Success, then E1 to E5, then MissingResult.
        /// </summary>
        public GeoTreeGroup recv_GetGroup()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.GetGroup_result result = new ServiceInterface.GetGroup_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          if (result.__isset.e5) {
            throw result.E5;
          }
          // Thrown when the reply set neither a group nor any error field.
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetGroup failed: unknown result");
        }

        /// <summary>
        /// Stores a GeoTreeGroup on the server and waits until the reply is read.
        /// </summary>
        public void SetGroup(GeoTreeGroup group)
        {
          send_SetGroup(group);
          recv_SetGroup();
        }

        /// <summary>
        /// Sends the group as the Group field of SetGroup_args and flushes.
        /// </summary>
        public void send_SetGroup(GeoTreeGroup group)
        {
          oprot_.WriteMessageBegin(new TMessage("SetGroup", TMessageType.Call, seqid_));
          ServiceInterface.SetGroup_args args = new ServiceInterface.SetGroup_args();
          args.Group = group;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Checks four error fields, E1 to E4, and returns normally when none of them is set.
        /// </summary>
        public void recv_SetGroup()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.SetGroup_result result = new ServiceInterface.SetGroup_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          return;
        }

        /// <summary>
        /// Fetches a Group3d by name; this is a separate operation from GetGroup, with its own args
        /// and result types.
        /// </summary>
        public Group3d GetGroup3d(string name)
        {
          send_GetGroup3d(name);
          return recv_GetGroup3d();
        }

        /// <summary>
        /// Writes the GetGroup3d call with the name argument and flushes.
        /// </summary>
        public void send_GetGroup3d(string name)
        {
          oprot_.WriteMessageBegin(new TMessage("GetGroup3d", TMessageType.Call, seqid_));
          ServiceInterface.GetGroup3d_args args = new ServiceInterface.GetGroup3d_args();
          args.Name = name;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Same decoding order: Success, then E1 to E5, then MissingResult.
        /// </summary>
        public Group3d recv_GetGroup3d()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.GetGroup3d_result result = new ServiceInterface.GetGroup3d_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.success) {
            return result.Success;
          }
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          if (result.__isset.e5) {
            throw result.E5;
          }
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetGroup3d failed: unknown result");
        }

        /// <summary>
        /// Stores a Group3d on the server and waits until the reply is read.
        /// </summary>
        public void SetGroup3d(Group3d group)
        {
          send_SetGroup3d(group);
          recv_SetGroup3d();
        }

        /// <summary>
        /// The args struct names its field Group, the same as SetGroup_args, but it is a different
        /// struct written under the operation name "SetGroup3d".
        /// </summary>
        public void send_SetGroup3d(Group3d group)
        {
          oprot_.WriteMessageBegin(new TMessage("SetGroup3d", TMessageType.Call, seqid_));
          ServiceInterface.SetGroup3d_args args = new ServiceInterface.SetGroup3d_args();
          args.Group = group;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          oprot_.Transport.Flush();
        }

        /// <summary>
        /// Checks four error fields, E1 to E4, and returns normally when none of them is set.
        /// </summary>
        public void recv_SetGroup3d()
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          ServiceInterface.SetGroup3d_result result = new ServiceInterface.SetGroup3d_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          if (result.__isset.e1) {
            throw result.E1;
          }
          if (result.__isset.e2) {
            throw result.E2;
          }
          if (result.__isset.e3) {
            throw result.E3;
          }
          if (result.__isset.e4) {
            throw result.E4;
          }
          return;
        }

        /// <summary>
        /// Fetches a clip group by name: send_GetClipGroup writes the request and recv_GetClipGroup
        /// reads the reply, one after the other.
        /// </summary>
        public ClipGroup GetClipGroup(string name)
        {
          send_GetClipGroup(name);
          return recv_GetClipGroup();
        }

        /// <summary>
        /// Writes the GetClipGroup call with the name argument. As with every send_ here, a second
        /// call must not be sent on this client until this call's reply has been read.
        /// </summary>
        public void send_GetClipGroup(string name)
        {
          oprot_.WriteMessageBegin(new TMessage("GetClipGroup", TMessageType.Call, seqid_));
          ServiceInterface.GetClipGroup_args args = new ServiceInterface.GetClipGroup_args();
          args.Name = name;
          args.Write(oprot_);
          oprot_.WriteMessageEnd();
          // The flush sends the request at once, so that the blocking read which follows has a
          // reply to wait for.
          oprot_.Transport.Flush();
        }
      }

    }
  }
}
