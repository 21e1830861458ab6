/*
 * Serves the element and group calls of a Thrift service: each of the twelve handlers decodes one
 * request, makes the matching call on cq, and writes one reply carrying the same sequence id.
 * Every handler follows the same order. It reads the args struct and ends the inbound message,
 * then invokes the call. Exception types the call declares are stored in numbered E fields of the
 * result struct. It then writes either a Reply with that struct or, for any other exception, an
 * Exception message with a TApplicationException. Transport exceptions are rethrown and skip the
 * final end-and-flush.
 */
using System;

namespace sytavex.thrift {
public partial class ServiceInterface {
  public partial class Processor : Thrift.TProcessor {
    /// <summary>
    /// Handles one GetTextElement request from start to finish and returns nothing; the outcome
    /// reaches the client only through what is written to oprot.
    /// </summary>
    public void GetTextElement_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      // A fresh args struct per call means no field from an earlier request can leak into this
      // one.
      ServiceInterface.GetTextElement_args args = new ServiceInterface.GetTextElement_args();
      args.Read(iprot);
      // Ending the inbound message right after Read means the whole request is consumed before any
      // reply is written, leaving the input stream at the start of the next message.
      iprot.ReadMessageEnd();
      // The result is created outside both try blocks so the normal value and any caught exception
      // land in the same struct that is sent back.
      ServiceInterface.GetTextElement_result result = new ServiceInterface.GetTextElement_result();
      try
      {
        try
        {
          // If the call returns, Success holds its value and no E field is set. If one of the five
          // listed types is thrown, Success stays unset and only that type's E field is filled.
          // Anything else escapes to the outer catch.
          result.Success = cq.GetTextElement(args.Name);
        } catch (ElementDoesNotExist ed)
        {
          // A caught ElementDoesNotExist goes back inside a normal Reply, not as a protocol error,
          // so the client can read it as a typed result field.
          result.E1 = ed;
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E2 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E3 = slt;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        } catch (InvalidRelativePath irp)
        {
          result.E5 = irp;
        }
        // seqid is echoed unchanged so the client can pair this reply with the request that
        // produced it.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetTextElement", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        // A transport failure is rethrown rather than answered, since an error reply would go out
        // over the same failing transport. This path also skips the WriteMessageEnd and Flush at
        // the end of the method.
        throw;
      } catch (Exception ex)
      {
        // Only the full exception text goes to standard error; the client receives just the fixed
        // InternalError message built below.
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        // The Exception message type tells the client to decode a TApplicationException here
        // instead of the result struct.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetTextElement", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      // Reached after either the Reply path or the Exception path, closing whichever message was
      // begun above.
      oprot.WriteMessageEnd();
      // Flushing pushes any buffered bytes onto the wire; a buffered transport could otherwise
      // hold the reply back while the client waits.
      oprot.Transport.Flush();
    }

    /// <summary>
    /// GetOvalSegment repeats the GetTextElement sequence, with the same five exception types
    /// mapped to E1 through E5 in the same order.
    /// </summary>
    public void GetOvalSegment_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.GetOvalSegment_args args = new ServiceInterface.GetOvalSegment_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.GetOvalSegment_result result = new ServiceInterface.GetOvalSegment_result();
      try
      {
        try
        {
          result.Success = cq.GetOvalSegment(args.Name);
        } catch (ElementDoesNotExist ed)
        {
          result.E1 = ed;
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E2 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E3 = slt;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        } catch (InvalidRelativePath irp)
        {
          result.E5 = irp;
        }
        // The message name is a string literal, so renaming the call means editing both TMessage
        // names in this method.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetOvalSegment", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        throw;
      } catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetOvalSegment", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// GetLineList catches only four types and has no ElementHasWrongType catch.
    /// InvalidRelativePath therefore goes into E4 here, not into E5 as in the other getters.
    /// </summary>
    public void GetLineList_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.GetLineList_args args = new ServiceInterface.GetLineList_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.GetLineList_result result = new ServiceInterface.GetLineList_result();
      try
      {
        try
        {
          result.Success = cq.GetLineList(args.Name);
        } catch (ElementDoesNotExist ed)
        {
          result.E1 = ed;
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E2 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E3 = slt;
        } catch (InvalidRelativePath irp)
        {
          // Copying a getter's catch list here without adjusting it would put InvalidRelativePath
          // in the wrong numbered field.
          result.E4 = irp;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetLineList", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        throw;
      } catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetLineList", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// SetCircleSegment calls a setter with no return value, so its result has no Success, and a
    /// Reply with every E field unset means the set went through.
    /// </summary>
    public void SetCircleSegment_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.SetCircleSegment_args args = new ServiceInterface.SetCircleSegment_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.SetCircleSegment_result result = new ServiceInterface.SetCircleSegment_result();
      try
      {
        try
        {
          // The whole CircleSeg struct from args is passed as one argument; nothing here checks or
          // changes it first.
          cq.SetCircleSegment(args.CircleSeg);
        } catch (ProcessInCriticalErrorState pice)
        {
          // Setters number their exceptions differently from getters: E1
          // ProcessInCriticalErrorState, E2 ServiceLockTimeout, E3 InvalidRelativePath, E4
          // ElementHasWrongType, with no ElementDoesNotExist catch.
          result.E1 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E2 = slt;
        } catch (InvalidRelativePath irp)
        {
          result.E3 = irp;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetCircleSegment", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        // The same transport rule as in the getters applies: a broken connection propagates to the
        // caller of this processor method instead of producing a reply.
        throw;
      } catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetCircleSegment", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// SetTextElement uses the setter layout of SetCircleSegment and passes args.TextElement
    /// through as received.
    /// </summary>
    public void SetTextElement_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.SetTextElement_args args = new ServiceInterface.SetTextElement_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.SetTextElement_result result = new ServiceInterface.SetTextElement_result();
      try
      {
        try
        {
          // If this call throws a type not listed below, any change it already made is not undone
          // here; the client sees only InternalError.
          cq.SetTextElement(args.TextElement);
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E1 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E2 = slt;
        } catch (InvalidRelativePath irp)
        {
          result.E3 = irp;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTextElement", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        throw;
      } catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetTextElement", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// SetOvalSegment follows the same setter layout, with E1 to E4 numbered exactly as in
    /// SetCircleSegment.
    /// </summary>
    public void SetOvalSegment_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.SetOvalSegment_args args = new ServiceInterface.SetOvalSegment_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.SetOvalSegment_result result = new ServiceInterface.SetOvalSegment_result();
      try
      {
        try
        {
          // The OvalSeg field of args is handed on whole; an empty or partly filled struct reaches
          // the call unchanged.
          cq.SetOvalSegment(args.OvalSeg);
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E1 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E2 = slt;
        } catch (InvalidRelativePath irp)
        {
          result.E3 = irp;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetOvalSegment", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        throw;
      } catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetOvalSegment", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// GetGroup returns to the getter layout, with ElementDoesNotExist first and
    /// InvalidRelativePath last in E5.
    /// </summary>
    public void GetGroup_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.GetGroup_args args = new ServiceInterface.GetGroup_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.GetGroup_result result = new ServiceInterface.GetGroup_result();
      try
      {
        try
        {
          // Success is assigned only when the call returns normally. After a caught exception the
          // Reply carries the E field and leaves Success unset.
          result.Success = cq.GetGroup(args.Name);
        } catch (ElementDoesNotExist ed)
        {
          result.E1 = ed;
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E2 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E3 = slt;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        } catch (InvalidRelativePath irp)
        {
          result.E5 = irp;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetGroup", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        // The rethrown TTransportException leaves oprot possibly mid-message, so whoever catches
        // it should not reuse the connection.
        throw;
      } catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetGroup", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// SetGroup sends args.Group to the call and uses the four-field setter numbering.
    /// </summary>
    public void SetGroup_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.SetGroup_args args = new ServiceInterface.SetGroup_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.SetGroup_result result = new ServiceInterface.SetGroup_result();
      try
      {
        try
        {
          cq.SetGroup(args.Group);
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E1 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E2 = slt;
        } catch (InvalidRelativePath irp)
        {
          result.E3 = irp;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        }
        // A Reply is written even when one of E1 to E4 was set; the caught exception never reaches
        // the outer catch.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetGroup", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        throw;
      } catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetGroup", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// GetGroup3d mirrors GetGroup with its own args and result types; the catch order and E
    /// numbering are the same.
    /// </summary>
    public void GetGroup3d_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.GetGroup3d_args args = new ServiceInterface.GetGroup3d_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.GetGroup3d_result result = new ServiceInterface.GetGroup3d_result();
      try
      {
        try
        {
          result.Success = cq.GetGroup3d(args.Name);
        } catch (ElementDoesNotExist ed)
        {
          result.E1 = ed;
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E2 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E3 = slt;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        } catch (InvalidRelativePath irp)
        {
          result.E5 = irp;
        }
        // The name written here must stay GetGroup3d and not GetGroup, so the reply is labelled
        // with the call that was actually made.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetGroup3d", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        throw;
      } catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetGroup3d", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// SetGroup3d reads a field also named Group, but from the distinct SetGroup3d_args type, so
    /// the two setters do not share a struct.
    /// </summary>
    public void SetGroup3d_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.SetGroup3d_args args = new ServiceInterface.SetGroup3d_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.SetGroup3d_result result = new ServiceInterface.SetGroup3d_result();
      try
      {
        try
        {
          cq.SetGroup3d(args.Group);
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E1 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E2 = slt;
        } catch (InvalidRelativePath irp)
        {
          result.E3 = irp;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        }
        // As in every setter, the Reply is sent only after the call has finished or thrown one of
        // the four listed types.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetGroup3d", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        throw;
      } catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetGroup3d", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// GetClipGroup uses the five-field getter layout, with ElementHasWrongType in E4 and
    /// InvalidRelativePath in E5.
    /// </summary>
    public void GetClipGroup_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.GetClipGroup_args args = new ServiceInterface.GetClipGroup_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.GetClipGroup_result result = new ServiceInterface.GetClipGroup_result();
      try
      {
        try
        {
          result.Success = cq.GetClipGroup(args.Name);
        } catch (ElementDoesNotExist ed)
        {
          result.E1 = ed;
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E2 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E3 = slt;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        } catch (InvalidRelativePath irp)
        {
          result.E5 = irp;
        }
        // The getter Reply path is the same as in GetTextElement: the message is begun with the
        // seqid, then the result struct is written.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetClipGroup", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        throw;
      } catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetClipGroup", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// SetClipGroup completes the setter set with the same four-field numbering and the same
    /// end-and-flush sequence.
    /// </summary>
    public void SetClipGroup_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      ServiceInterface.SetClipGroup_args args = new ServiceInterface.SetClipGroup_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      ServiceInterface.SetClipGroup_result result = new ServiceInterface.SetClipGroup_result();
      try
      {
        try
        {
          // args.Group here comes from SetClipGroup_args, so changing the struct's field name
          // means editing this line as well.
          cq.SetClipGroup(args.Group);
        } catch (ProcessInCriticalErrorState pice)
        {
          result.E1 = pice;
        } catch (ServiceLockTimeout slt)
        {
          result.E2 = slt;
        } catch (InvalidRelativePath irp)
        {
          result.E3 = irp;
        } catch (ElementHasWrongType ewt)
        {
          result.E4 = ewt;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetClipGroup", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      } catch (Thrift.Transport.TTransportException)
      {
        throw;
      } catch (Exception ex)
      {
        // Like every handler, this one writes its diagnostics to standard error and not to any
        // logger, so they show up only where stderr is captured.
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetClipGroup", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      // Without this final flush a client that waits for each reply before sending its next
      // request could stall.
      oprot.Transport.Flush();
    }

  }
}
}
