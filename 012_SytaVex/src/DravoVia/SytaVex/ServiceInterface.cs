/*
 * Runs the server side of a Thrift RPC service. Each handler here decodes one call's arguments
 * from the input protocol, passes them to the call on hi, and encodes the outcome on the output
 * protocol: the return value, a declared service exception, or a generic internal error. The
 * caller has already read the message header and supplies its seqid, which each handler copies
 * into its reply so the client can pair the reply with its request. Get handlers put the returned
 * value in the result's Success field. Set handlers return nothing, so a result with no exception
 * field assigned means the call completed. All handlers follow the same order: read the args, end
 * the input message, invoke, write one reply or exception message, end it, and flush.
 */
namespace DravoVia.SytaVex {
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

  public partial class ServiceInterface {
    public partial class Processor : Thrift.TProcessor {
      /// <summary>
      /// Handles one GetOvalSegment request whose header the caller has already consumed. The seqid
      /// must be the id from that header, because it is copied unchanged into whichever message is
      /// written back.
      /// </summary>
      public void GetOvalSegment_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        GetOvalSegment_args args = new GetOvalSegment_args();
        // Read sits outside both try blocks. A malformed or truncated request therefore throws
        // straight to the caller instead of producing an error reply.
        args.Read(iprot);
        // Finishing the read of the request message before replying keeps the input protocol
        // aligned on message boundaries for the next call on the same connection.
        iprot.ReadMessageEnd();
        GetOvalSegment_result result = new GetOvalSegment_result();
        // The outer try covers both the service call and the reply write. Any failure not mapped
        // by the inner catches is therefore still answered, as an InternalError, instead of
        // leaving the request unanswered.
        try {
          try {
            // Success is assigned only if the call returns. When one of the listed exceptions is
            // thrown, the matching field from Ea to Ee holds it instead, and the client sees it as
            // that declared exception.
            result.Success = hi.GetOvalSegment(args.Name);
          } catch (ElementDoesNotExist ea) {
            result.Ea = ea;
          } catch (ProcessInCriticalErrorState eb) {
            result.Eb = eb;
          } catch (ServiceLockTimeout ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          } catch (InvalidRelativePath ee) {
            result.Ee = ee;
          }
          // The message is framed as Reply even when a declared exception was captured, because
          // that exception travels inside the result struct rather than as a protocol-level error.
          oprot.WriteMessageBegin(new TMessage(e.jj("", 62267), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          // Transport failures are rethrown untouched, since an error reply would have to go over
          // the same failing transport. Handling them is left to the caller of this handler.
          throw;
        } catch (Exception ex) {
          // Any other exception reaches this path and is logged with its full ToString text to
          // standard error. That includes a service exception that is not in the list above, and a
          // failure while writing the result.
          Console.Error.WriteLine(e.jj("", 59610));
          Console.Error.WriteLine(ex.ToString());
          // The client gets only the InternalError type and a fixed message. The details of ex
          // stay in the server log.
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 59976));
          // The Exception message type, with the same name and seqid as the Reply, tells the
          // client to decode a TApplicationException instead of a result struct.
          oprot.WriteMessageBegin(new TMessage(e.jj("", 62267), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        // Ending the message and flushing run after both the reply path and the error path, so
        // both outcomes finish the same way.
        oprot.WriteMessageEnd();
        // Without the flush, a buffered or framed transport could keep holding the response, and
        // the client would keep waiting.
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Same flow as GetOvalSegment_Process, except that only four exception types are caught. An
      /// ElementHasWrongType thrown by this call is not captured in the result and falls through to
      /// the generic InternalError path.
      /// </summary>
      public void GetLineList_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        GetLineList_args args = new GetLineList_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetLineList_result result = new GetLineList_result();
        try {
          try {
            result.Success = hi.GetLineList(args.Name);
          } catch (ElementDoesNotExist ea) {
            result.Ea = ea;
          } catch (ProcessInCriticalErrorState eb) {
            result.Eb = eb;
          } catch (ServiceLockTimeout ec) {
            result.Ec = ec;
          } catch (InvalidRelativePath ed) {
            // InvalidRelativePath lands in Ed here, not in Ee as in the other Get handlers. The
            // field letters follow each handler's catch order, not the exception type.
            result.Ed = ed;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 58279), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 62881));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 62267));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 58279), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Write handler: the service call returns nothing, so the result carries only exception
      /// fields. A reply with none of them set means the call finished without a declared
      /// exception.
      /// </summary>
      public void SetCircleSegment_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        SetCircleSegment_args args = new SetCircleSegment_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetCircleSegment_result result = new SetCircleSegment_result();
        try {
          try {
            // ElementDoesNotExist is not among the types caught by the setters. If the call raised
            // it, the client would see a generic InternalError rather than a typed exception.
            hi.SetCircleSegment(args.CircleSeg);
          } catch (ProcessInCriticalErrorState ea) {
            result.Ea = ea;
          } catch (ServiceLockTimeout eb) {
            result.Eb = eb;
          } catch (InvalidRelativePath ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          }
          // Each handler passes one name argument to both its Reply and its Exception message, so
          // the two outcomes are labelled alike for the client.
          oprot.WriteMessageBegin(new TMessage(e.jj("", 61825), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 60069));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 60785));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 61825), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Mirrors SetCircleSegment_Process for a text element. The four exception slots Ea to Ed
      /// hold ProcessInCriticalErrorState, ServiceLockTimeout, InvalidRelativePath and
      /// ElementHasWrongType, in that order.
      /// </summary>
      public void SetTextElement_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        SetTextElement_args args = new SetTextElement_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetTextElement_result result = new SetTextElement_result();
        try {
          try {
            // TextElement is handed over unchanged. This handler does no checking of its own
            // before the call.
            hi.SetTextElement(args.TextElement);
          } catch (ProcessInCriticalErrorState ea) {
            result.Ea = ea;
          } catch (ServiceLockTimeout eb) {
            result.Eb = eb;
          } catch (InvalidRelativePath ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 60231), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 62634));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 62953));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 60231), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Setter counterpart of GetOvalSegment_Process. The getter's ElementDoesNotExist slot has no
      /// equivalent here, so the letters shift between the two: for example, ServiceLockTimeout is
      /// Eb here but Ec in the getter.
      /// </summary>
      public void SetOvalSegment_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        SetOvalSegment_args args = new SetOvalSegment_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetOvalSegment_result result = new SetOvalSegment_result();
        try {
          try {
            // Only the thrown exception, or nothing, ends up in result. The written result struct
            // therefore reports at most one of the four captured failures.
            hi.SetOvalSegment(args.OvalSeg);
          } catch (ProcessInCriticalErrorState ea) {
            result.Ea = ea;
          } catch (ServiceLockTimeout eb) {
            result.Eb = eb;
          } catch (InvalidRelativePath ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 59031), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 60989));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 60062));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 59031), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Uses the same five-slot layout as GetOvalSegment_Process, from ElementDoesNotExist in Ea
      /// to InvalidRelativePath in Ee. All the Get handlers share this layout except GetLineList.
      /// </summary>
      public void GetGroup_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        GetGroup_args args = new GetGroup_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetGroup_result result = new GetGroup_result();
        try {
          try {
            // The returned group is stored as it is and serialized by result.Write. An exception
            // thrown during that write is caught by the outer handler and reported as
            // InternalError.
            result.Success = hi.GetGroup(args.Name);
          } catch (ElementDoesNotExist ea) {
            result.Ea = ea;
          } catch (ProcessInCriticalErrorState eb) {
            result.Eb = eb;
          } catch (ServiceLockTimeout ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          } catch (InvalidRelativePath ee) {
            result.Ee = ee;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 62166), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 57438));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 60543));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 62166), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// SetGroup passes args.Group through unchanged. Its four declared failures come back in the
      /// result, and anything else becomes InternalError.
      /// </summary>
      public void SetGroup_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        SetGroup_args args = new SetGroup_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetGroup_result result = new SetGroup_result();
        try {
          try {
            hi.SetGroup(args.Group);
          } catch (ProcessInCriticalErrorState ea) {
            result.Ea = ea;
          } catch (ServiceLockTimeout eb) {
            result.Eb = eb;
          } catch (InvalidRelativePath ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 60937), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 58362));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 62400));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 60937), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Reads and writes through GetGroup3d_args and GetGroup3d_result rather than the GetGroup
      /// types. The two calls keep separate wire structs even though the handler flow is the same.
      /// </summary>
      public void GetGroup3d_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        GetGroup3d_args args = new GetGroup3d_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetGroup3d_result result = new GetGroup3d_result();
        try {
          try {
            result.Success = hi.GetGroup3d(args.Name);
          } catch (ElementDoesNotExist ea) {
            result.Ea = ea;
          } catch (ProcessInCriticalErrorState eb) {
            result.Eb = eb;
          } catch (ServiceLockTimeout ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          } catch (InvalidRelativePath ee) {
            result.Ee = ee;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 61660), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 60242));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 60013));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 61660), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// The argument property is named Group, as in SetGroup_Process, but it is read from
      /// SetGroup3d_args.
      /// </summary>
      public void SetGroup3d_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        SetGroup3d_args args = new SetGroup3d_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetGroup3d_result result = new SetGroup3d_result();
        try {
          try {
            // The exception mapping below matches the other setters: ProcessInCriticalErrorState
            // in Ea through ElementHasWrongType in Ed.
            hi.SetGroup3d(args.Group);
          } catch (ProcessInCriticalErrorState ea) {
            result.Ea = ea;
          } catch (ServiceLockTimeout eb) {
            result.Eb = eb;
          } catch (InvalidRelativePath ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 62018), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 60202));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 57621));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 62018), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Fetches a clip group by Name with the standard five-exception Get mapping. A lookup
      /// failure reaches the client as ElementDoesNotExist in Ea.
      /// </summary>
      public void GetClipGroup_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        GetClipGroup_args args = new GetClipGroup_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetClipGroup_result result = new GetClipGroup_result();
        try {
          try {
            result.Success = hi.GetClipGroup(args.Name);
          } catch (ElementDoesNotExist ea) {
            result.Ea = ea;
          } catch (ProcessInCriticalErrorState eb) {
            result.Eb = eb;
          } catch (ServiceLockTimeout ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          } catch (InvalidRelativePath ee) {
            result.Ee = ee;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 57930), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 63643));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 60158));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 57930), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Stores a clip group. As with every setter here, an empty result means success, and an
      /// error not listed in the catches becomes InternalError.
      /// </summary>
      public void SetClipGroup_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        SetClipGroup_args args = new SetClipGroup_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetClipGroup_result result = new SetClipGroup_result();
        try {
          try {
            hi.SetClipGroup(args.Group);
          } catch (ProcessInCriticalErrorState ea) {
            result.Ea = ea;
          } catch (ServiceLockTimeout eb) {
            result.Eb = eb;
          } catch (InvalidRelativePath ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 58416), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 63094));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 63401));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 58416), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Looks up a clip rectangle by Name. A successful call fills only Success, and a failure
      /// fills exactly one of Ea to Ee.
      /// </summary>
      public void GetClipRect_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        GetClipRect_args args = new GetClipRect_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetClipRect_result result = new GetClipRect_result();
        try {
          try {
            result.Success = hi.GetClipRect(args.Name);
          } catch (ElementDoesNotExist ea) {
            result.Ea = ea;
          } catch (ProcessInCriticalErrorState eb) {
            result.Eb = eb;
          } catch (ServiceLockTimeout ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          } catch (InvalidRelativePath ee) {
            result.Ee = ee;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 61532), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          // The transport exception is rethrown here as in every handler, so it reaches the caller
          // instead of being logged and answered as an internal error.
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 62715));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 61260));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 61532), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Takes a Rect argument, unlike the segment, element or group arguments of the other
      /// setters. The exception mapping matches the other setters.
      /// </summary>
      public void SetClipRect_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        SetClipRect_args args = new SetClipRect_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetClipRect_result result = new SetClipRect_result();
        try {
          try {
            hi.SetClipRect(args.Rect);
          } catch (ProcessInCriticalErrorState ea) {
            result.Ea = ea;
          } catch (ServiceLockTimeout eb) {
            result.Eb = eb;
          } catch (InvalidRelativePath ec) {
            result.Ec = ec;
          } catch (ElementHasWrongType ed) {
            result.Ed = ed;
          }
          oprot.WriteMessageBegin(new TMessage(e.jj("", 57571), TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine(e.jj("", 62862));
          Console.Error.WriteLine(ex.ToString());
          TApplicationException x = new TApplicationException(TApplicationException.ExceptionType.InternalError, e.jj("", 58932));
          oprot.WriteMessageBegin(new TMessage(e.jj("", 57571), TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        // The closing steps run whether the reply or the InternalError path was taken, so the
        // client is answered in either case.
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }
  }
}
