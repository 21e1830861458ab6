/*
 * Synchronous Thrift client calls that read and write named drawing elements, polylines, circle
 * and oval segments, text, line lists and groups over a protocol pair. Each public call first runs
 * send_X, which wraps its arguments in an args struct, writes it inside a Call message tagged with
 * seqid_ on oprot_, and flushes the transport. It then blocks in recv_X, which reads the reply
 * from iprot_. The recv side checks for a TApplicationException first, then the result struct's
 * success field, then its declared exception fields in a fixed order. Replies are taken in arrival
 * order and the sequence id is not compared on read, so each send must be followed by its own recv
 * on the same connection before another call starts.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class ServiceInterface
{
  public partial class Client : IDisposable, ServiceInterface.Iface, ServiceInterface.ISync {
    /// <summary>
    /// Reads the reply to a GetProjectionElement request from iprot_ only. The matching request
    /// must already have been written and flushed, or this call blocks waiting for a reply that
    /// will never come.
    /// </summary>
    public ProjectionElement recv_GetProjectionElement()
    {
      // ReadMessageBegin blocks until the reply header arrives. Its Type decides whether the body
      // is an application exception or the result struct.
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        // The message is closed before throwing, so iprot_ is left at a message boundary and the
        // connection can still carry the next call.
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetProjectionElement_result result = new GetProjectionElement_result();
      // The whole result struct is read and the message closed before any flag is inspected. A
      // reply that turns into a thrown exception therefore leaves nothing unread on the stream.
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // success is tested before any exception field, so a reply that set both would return the
      // value and drop the exception.
      if (result.__isset.success) {
        return result.Success;
      }
      // Exception fields are tried in the order ea, eb, ec, ed, ee. For example, a reply with both
      // eb and ed set throws Eb, because its check comes first.
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      // Reached only when the reply carried no value and none of the five exceptions. The caller
      // gets a MissingResult exception rather than a null return.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetProjectionElement failed: unknown result");
    }

    /// <summary>
    /// Blocking round trip with no return value. Any exception decoded by
    /// recv_UpdateProjectionElement propagates straight out of this call.
    /// </summary>
    public void UpdateProjectionElement(ProjectionElement projectionElement)
    {
      send_UpdateProjectionElement(projectionElement);
      recv_UpdateProjectionElement();
    }

    public void send_UpdateProjectionElement(ProjectionElement projectionElement)
    {
      // The message name must match the server's method name exactly. seqid_ is written as it
      // stands, since no method here changes it.
      oprot_.WriteMessageBegin(new TMessage("UpdateProjectionElement", TMessageType.Call, seqid_));
      UpdateProjectionElement_args args = new UpdateProjectionElement_args();
      // A fresh args struct is built for every call, so no request state stays on the client
      // between calls.
      args.ProjectionElement = projectionElement;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Flushing pushes the finished request out of any transport buffering. Without it, the
      // following recv could wait on a request the server never received.
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// A void reply has no success field. A result with none of its exception flags set is
    /// therefore the normal, successful outcome.
    /// </summary>
    public void recv_UpdateProjectionElement()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      UpdateProjectionElement_result result = new UpdateProjectionElement_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // All five exception fields are checked for this call, in the same ea-to-ee order that the
      // getters use.
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      // Falling through with no flag set means the server reported no error for the update.
      return;
    }

    /// <summary>
    /// Sends the name unchanged and returns whatever Element3d the server sends back. Any failure
    /// the server reports comes out as one of the exceptions rethrown by recv_GetElement3d.
    /// </summary>
    public Element3d GetElement3d(string name)
    {
      send_GetElement3d(name);
      return recv_GetElement3d();
    }

    public void send_GetElement3d(string name)
    {
      // Only the method name and the args type differ from the other send_ methods. The Call type,
      // seqid_ and the flush are the same for all of them.
      oprot_.WriteMessageBegin(new TMessage("GetElement3d", TMessageType.Call, seqid_));
      GetElement3d_args args = new GetElement3d_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Same decoding sequence as recv_GetProjectionElement: application exception, then the value,
    /// then the five declared exceptions.
    /// </summary>
    public Element3d recv_GetElement3d()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetElement3d_result result = new GetElement3d_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      // No value and no exception in the reply becomes MissingResult, with GetElement3d named in
      // the message.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetElement3d failed: unknown result");
    }

    /// <summary>
    /// Blocks until the server answers. Success is signalled only by recv_UpdateElement3d returning
    /// without throwing.
    /// </summary>
    public void UpdateElement3d(Element3d el)
    {
      send_UpdateElement3d(el);
      recv_UpdateElement3d();
    }

    public void send_UpdateElement3d(Element3d el)
    {
      oprot_.WriteMessageBegin(new TMessage("UpdateElement3d", TMessageType.Call, seqid_));
      UpdateElement3d_args args = new UpdateElement3d_args();
      args.El = el;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Checks five exception fields, ea through ee, in that order, after the reply has been fully
    /// read.
    /// </summary>
    public void recv_UpdateElement3d()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      UpdateElement3d_result result = new UpdateElement3d_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      return;
    }

    /// <summary>
    /// Both parameters travel together in one GetPolyLine_args struct. onlyAttributes is sent
    /// exactly as given, and the client does nothing else with it.
    /// </summary>
    public Polyline GetPolyLine(string name, bool onlyAttributes)
    {
      send_GetPolyLine(name, onlyAttributes);
      return recv_GetPolyLine();
    }

    public void send_GetPolyLine(string name, bool onlyAttributes)
    {
      oprot_.WriteMessageBegin(new TMessage("GetPolyLine", TMessageType.Call, seqid_));
      GetPolyLine_args args = new GetPolyLine_args();
      args.Name = name;
      // Both fields are set before Write, so the request carries the name and the flag together in
      // a single message.
      args.OnlyAttributes = onlyAttributes;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Returns the Polyline from the result struct as read, with no further checks on its contents.
    /// </summary>
    public Polyline recv_GetPolyLine()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetPolyLine_result result = new GetPolyLine_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      // Fallback for a reply with no value and none of the five exceptions.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetPolyLine failed: unknown result");
    }

    /// <summary>
    /// Writes the polyline and waits for the reply. Unlike the update calls above, the reply can
    /// only raise ea through ed.
    /// </summary>
    public void SetPolyLine(Polyline poly)
    {
      send_SetPolyLine(poly);
      recv_SetPolyLine();
    }

    public void send_SetPolyLine(Polyline poly)
    {
      oprot_.WriteMessageBegin(new TMessage("SetPolyLine", TMessageType.Call, seqid_));
      SetPolyLine_args args = new SetPolyLine_args();
      args.Poly = poly;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Only four exception fields, ea through ed, are examined in this reply.
    /// </summary>
    public void recv_SetPolyLine()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      SetPolyLine_result result = new SetPolyLine_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      // With none of the four flags set, the call returns normally.
      return;
    }

    /// <summary>
    /// Round trip for a CircleSegment looked up by name. The value, or an exception, comes from
    /// recv_GetCircleSegment.
    /// </summary>
    public CircleSegment GetCircleSegment(string name)
    {
      send_GetCircleSegment(name);
      return recv_GetCircleSegment();
    }

    public void send_GetCircleSegment(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("GetCircleSegment", TMessageType.Call, seqid_));
      GetCircleSegment_args args = new GetCircleSegment_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Value first, then ea through ee. This is the five-exception pattern shared by most of the
    /// getters here.
    /// </summary>
    public CircleSegment recv_GetCircleSegment()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetCircleSegment_result result = new GetCircleSegment_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      // Raised when the server answered with an empty result for GetCircleSegment.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetCircleSegment failed: unknown result");
    }

    /// <summary>
    /// Same pairing as the other getters: the request is written and flushed, then the reply is
    /// read in the same call.
    /// </summary>
    public TextElement GetTextElement(string name)
    {
      send_GetTextElement(name);
      return recv_GetTextElement();
    }

    public void send_GetTextElement(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("GetTextElement", TMessageType.Call, seqid_));
      GetTextElement_args args = new GetTextElement_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Checks success before the five exception slots, so a returned TextElement always wins over
    /// any exception flag.
    /// </summary>
    public TextElement recv_GetTextElement()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetTextElement_result result = new GetTextElement_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetTextElement failed: unknown result");
    }

    /// <summary>
    /// Round trip for an OvalSegment looked up by name.
    /// </summary>
    public OvalSegment GetOvalSegment(string name)
    {
      send_GetOvalSegment(name);
      return recv_GetOvalSegment();
    }

    public void send_GetOvalSegment(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("GetOvalSegment", TMessageType.Call, seqid_));
      GetOvalSegment_args args = new GetOvalSegment_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Decodes the OvalSegment reply using the same flag order as the other getters.
    /// </summary>
    public OvalSegment recv_GetOvalSegment()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetOvalSegment_result result = new GetOvalSegment_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetOvalSegment failed: unknown result");
    }

    /// <summary>
    /// The reply value is a list of Vector3D lists. It is returned as read from the result struct,
    /// with no reshaping or copying on the client.
    /// </summary>
    public List<List<Vector3D>> GetLineList(string name)
    {
      send_GetLineList(name);
      return recv_GetLineList();
    }

    public void send_GetLineList(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("GetLineList", TMessageType.Call, seqid_));
      GetLineList_args args = new GetLineList_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// This getter checks only ea through ed before falling back to MissingResult, one exception
    /// field fewer than the other getters.
    /// </summary>
    public List<List<Vector3D>> recv_GetLineList()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetLineList_result result = new GetLineList_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Tested first so a non-empty reply returns before any exception flag is looked at.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetLineList failed: unknown result");
    }

    /// <summary>
    /// Writes the circle segment and waits for the reply. The reply can raise ea through ed.
    /// </summary>
    public void SetCircleSegment(CircleSegment circleSeg)
    {
      send_SetCircleSegment(circleSeg);
      recv_SetCircleSegment();
    }

    public void send_SetCircleSegment(CircleSegment circleSeg)
    {
      oprot_.WriteMessageBegin(new TMessage("SetCircleSegment", TMessageType.Call, seqid_));
      SetCircleSegment_args args = new SetCircleSegment_args();
      args.CircleSeg = circleSeg;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Four exception fields are checked here, matching recv_SetPolyLine and the other Set calls
    /// that follow.
    /// </summary>
    public void recv_SetCircleSegment()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      SetCircleSegment_result result = new SetCircleSegment_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      return;
    }

    /// <summary>
    /// Blocks until the server acknowledges the TextElement or reports one of four declared
    /// exceptions.
    /// </summary>
    public void SetTextElement(TextElement textElement)
    {
      send_SetTextElement(textElement);
      recv_SetTextElement();
    }

    public void send_SetTextElement(TextElement textElement)
    {
      oprot_.WriteMessageBegin(new TMessage("SetTextElement", TMessageType.Call, seqid_));
      SetTextElement_args args = new SetTextElement_args();
      args.TextElement = textElement;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// No success field exists for a void reply. Only the four exception flags decide the outcome.
    /// </summary>
    public void recv_SetTextElement()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      SetTextElement_result result = new SetTextElement_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      return;
    }

    /// <summary>
    /// Round trip that writes an OvalSegment and returns once the reply is read.
    /// </summary>
    public void SetOvalSegment(OvalSegment ovalSeg)
    {
      send_SetOvalSegment(ovalSeg);
      recv_SetOvalSegment();
    }

    public void send_SetOvalSegment(OvalSegment ovalSeg)
    {
      oprot_.WriteMessageBegin(new TMessage("SetOvalSegment", TMessageType.Call, seqid_));
      SetOvalSegment_args args = new SetOvalSegment_args();
      args.OvalSeg = ovalSeg;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Same four-flag check as recv_SetCircleSegment. An unset result means the write was accepted.
    /// </summary>
    public void recv_SetOvalSegment()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      SetOvalSegment_result result = new SetOvalSegment_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      return;
    }

    /// <summary>
    /// Fetches a GeoTreeGroup by name through the paired send and receive.
    /// </summary>
    public GeoTreeGroup GetGroup(string name)
    {
      send_GetGroup(name);
      return recv_GetGroup();
    }

    public void send_GetGroup(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("GetGroup", TMessageType.Call, seqid_));
      GetGroup_args args = new GetGroup_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Value first, then the five exceptions ea through ee, then MissingResult if nothing matched.
    /// </summary>
    public GeoTreeGroup recv_GetGroup()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetGroup_result result = new GetGroup_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetGroup failed: unknown result");
    }

    /// <summary>
    /// Writes the group and waits. Only ea through ed can come back as exceptions.
    /// </summary>
    public void SetGroup(GeoTreeGroup group)
    {
      send_SetGroup(group);
      recv_SetGroup();
    }

    public void send_SetGroup(GeoTreeGroup group)
    {
      oprot_.WriteMessageBegin(new TMessage("SetGroup", TMessageType.Call, seqid_));
      SetGroup_args args = new SetGroup_args();
      // The group is wrapped in a fresh SetGroup_args. The client keeps no reference to it once
      // the call returns.
      args.Group = group;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Reads and closes the whole reply before checking the four exception flags.
    /// </summary>
    public void recv_SetGroup()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      SetGroup_result result = new SetGroup_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      return;
    }

    /// <summary>
    /// Fetches a Group3d by name. The flow matches GetGroup, but the request is a distinct
    /// GetGroup3d method.
    /// </summary>
    public Group3d GetGroup3d(string name)
    {
      send_GetGroup3d(name);
      return recv_GetGroup3d();
    }

    public void send_GetGroup3d(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("GetGroup3d", TMessageType.Call, seqid_));
      GetGroup3d_args args = new GetGroup3d_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Five exception fields are checked after success, in the fixed order shared with the other
    /// getters.
    /// </summary>
    public Group3d recv_GetGroup3d()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetGroup3d_result result = new GetGroup3d_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      // Fallback naming GetGroup3d when the reply holds neither a value nor an exception.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetGroup3d failed: unknown result");
    }

    /// <summary>
    /// Writes a Group3d and returns once the reply has been decoded by recv_SetGroup3d.
    /// </summary>
    public void SetGroup3d(Group3d group)
    {
      send_SetGroup3d(group);
      recv_SetGroup3d();
    }

    public void send_SetGroup3d(Group3d group)
    {
      oprot_.WriteMessageBegin(new TMessage("SetGroup3d", TMessageType.Call, seqid_));
      SetGroup3d_args args = new SetGroup3d_args();
      // SetGroup3d_args names its field Group, the same as SetGroup_args, even though the two
      // carry different types.
      args.Group = group;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Checks the four exception fields ea through ed. With none set, the call completes normally.
    /// </summary>
    public void recv_SetGroup3d()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      SetGroup3d_result result = new SetGroup3d_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      return;
    }

    /// <summary>
    /// Same send-then-receive pairing, with the reply decoded by recv_GetClipGroup.
    /// </summary>
    public ClipGroup GetClipGroup(string name)
    {
      send_GetClipGroup(name);
      return recv_GetClipGroup();
    }

    /// <summary>
    /// Writes and flushes the GetClipGroup request. It must be followed by recv_GetClipGroup before
    /// any other send on this client, because replies are matched by order alone.
    /// </summary>
    public void send_GetClipGroup(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("GetClipGroup", TMessageType.Call, seqid_));
      GetClipGroup_args args = new GetClipGroup_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }
  }

}
