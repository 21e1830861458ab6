/*
 * Serves nine remote calls on the Thrift server side, each in a method that decodes its arguments
 * struct from iprot, calls the same-named method on hi, and encodes a reply on oprot under the
 * caller's seqid. Exceptions a call declares are caught and stored in fields of its result struct,
 * so the client receives them inside a normal Reply message. A transport failure is rethrown to
 * the caller, while any other exception is written to standard error and answered with an
 * InternalError application exception. Every method reads the whole request before calling hi and
 * ends by closing and flushing the reply.
 */
using System;

public partial class ServiceInterface {
  public partial class Processor : Thrift.TProcessor {
    /// <summary>
    /// Answers a FunctionModuleGetRemainingRunTime request; its steps are the template the later
    /// handlers repeat, differing only in argument fields, result fields and the exception types
    /// caught.
    /// </summary>
    public void FunctionModuleGetRemainingRunTime_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      FunctionModuleGetRemainingRunTime_args args = new FunctionModuleGetRemainingRunTime_args();
      // Both reads happen before hi is called, so the request is fully consumed from iprot no
      // matter whether the call succeeds, throws a declared exception or fails outright.
      args.Read(iprot);
      iprot.ReadMessageEnd();
      // A fresh result has no fields set; the code below sets at most one of Success, Ea, Eb, Ec
      // or Ed, because a throw from hi ends the call before Success is assigned.
      FunctionModuleGetRemainingRunTime_result result = new FunctionModuleGetRemainingRunTime_result();
      try
      {
        // The inner try catches only the four declared exceptions; storing each in its own result
        // field turns it into data the client can raise as that type, and execution then continues
        // to the normal Reply below instead of reaching the outer handlers.
        try
        {
          result.Success = hi.FunctionModuleGetRemainingRunTime(args.FunctionModuleUID);
        }
        catch (FunctionModuleNotExistent ea)
        {
          result.Ea = ea;
        }
        catch (ClientNotRegisteredForFunctionModule eb)
        {
          result.Eb = eb;
        }
        catch (ProcessInCriticalErrorState ec)
        {
          result.Ec = ec;
        }
        catch (ServiceLockTimeout ed)
        {
          result.Ed = ed;
        }
        // Reply carries seqid back unchanged, which is how the client pairs this answer with its
        // request; it is written both after a success and after a caught declared exception.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FunctionModuleGetRemainingRunTime", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        // A transport exception means the connection itself failed, so no reply is attempted here;
        // rethrowing leaves the broken link to the code that called this processor method.
        throw;
      }
      catch (Exception ex)
      {
        // Reached for any exception other than the declared ones and transport failures, including
        // errors thrown while writing the result; the full exception text goes only to standard
        // error.
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        // The client is told only InternalError with a fixed message, so no exception details
        // leave the server, and the Exception message type tells the client to read a
        // TApplicationException instead of a result struct.
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, "Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FunctionModuleGetRemainingRunTime", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      // These two calls run after either path above; Flush pushes the buffered reply bytes out, so
      // on a buffered transport the client would not receive the answer without it.
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Same flow as the run-time handler, with Success carrying the string returned by
    /// hi.FunctionModuleGetRunExceptionString for the given module UID.
    /// </summary>
    public void FunctionModuleGetRunExceptionString_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      FunctionModuleGetRunExceptionString_args args = new FunctionModuleGetRunExceptionString_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      FunctionModuleGetRunExceptionString_result result = new FunctionModuleGetRunExceptionString_result();
      try
      {
        try
        {
          result.Success = hi.FunctionModuleGetRunExceptionString(args.FunctionModuleUID);
        }
        catch (FunctionModuleNotExistent ea)
        {
          result.Ea = ea;
        }
        catch (ClientNotRegisteredForFunctionModule eb)
        {
          result.Eb = eb;
        }
        catch (ProcessInCriticalErrorState ec)
        {
          result.Ec = ec;
        }
        catch (ServiceLockTimeout ed)
        {
          result.Ed = ed;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FunctionModuleGetRunExceptionString", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, "Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FunctionModuleGetRunExceptionString", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Same flow again; the value placed in Success is whatever hi.FunctionModuleGetState returns,
    /// passed through without any checks.
    /// </summary>
    public void FunctionModuleGetState_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      FunctionModuleGetState_args args = new FunctionModuleGetState_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      FunctionModuleGetState_result result = new FunctionModuleGetState_result();
      try
      {
        try
        {
          result.Success = hi.FunctionModuleGetState(args.FunctionModuleUID);
        }
        catch (FunctionModuleNotExistent ea)
        {
          result.Ea = ea;
        }
        catch (ClientNotRegisteredForFunctionModule eb)
        {
          result.Eb = eb;
        }
        catch (ProcessInCriticalErrorState ec)
        {
          result.Ec = ec;
        }
        catch (ServiceLockTimeout ed)
        {
          result.Ed = ed;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FunctionModuleGetState", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, "Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FunctionModuleGetState", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// For a call with no return value the result has no Success field, so a Reply whose result has
    /// no exception field set is what signals success to the client.
    /// </summary>
    public void RemoteControlSetMode_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      RemoteControlSetMode_args args = new RemoteControlSetMode_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      RemoteControlSetMode_result result = new RemoteControlSetMode_result();
      try
      {
        try
        {
          hi.RemoteControlSetMode(args.Addr, args.Mode);
        }
        catch (RemoteControlInvalidParameters ea)
        {
          // Exception field letters are positional per call: here Ea holds
          // RemoteControlInvalidParameters, while in the function-module handlers Ea holds
          // FunctionModuleNotExistent, so a field name alone does not identify the exception type.
          result.Ea = ea;
        }
        catch (ProcessInCriticalErrorState eb)
        {
          result.Eb = eb;
        }
        catch (ServiceLockTimeout ec)
        {
          result.Ec = ec;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlSetMode", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, "Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlSetMode", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Takes a single address and declares only two exceptions, so Ea and Eb here hold
    /// ProcessInCriticalErrorState and ServiceLockTimeout, unlike the setter above; a
    /// RemoteControlInvalidParameters thrown by hi here would fall to the InternalError path.
    /// </summary>
    public void RemoteControlGetMode_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      RemoteControlGetMode_args args = new RemoteControlGetMode_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      RemoteControlGetMode_result result = new RemoteControlGetMode_result();
      try
      {
        try
        {
          result.Success = hi.RemoteControlGetMode(args.Addr);
        }
        catch (ProcessInCriticalErrorState ea)
        {
          result.Ea = ea;
        }
        catch (ServiceLockTimeout eb)
        {
          result.Eb = eb;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlGetMode", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, "Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlGetMode", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Passes the whole Addrs collection from the request to hi in one call; the reply carries no
    /// data, only a possible exception.
    /// </summary>
    public void RemoteControlSetActiveAddrs_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      RemoteControlSetActiveAddrs_args args = new RemoteControlSetActiveAddrs_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      RemoteControlSetActiveAddrs_result result = new RemoteControlSetActiveAddrs_result();
      try
      {
        try
        {
          hi.RemoteControlSetActiveAddrs(args.Addrs);
        }
        catch (RemoteControlInvalidParameters ea)
        {
          result.Ea = ea;
        }
        catch (ProcessInCriticalErrorState eb)
        {
          result.Eb = eb;
        }
        catch (ServiceLockTimeout ec)
        {
          result.Ec = ec;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlSetActiveAddrs", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, "Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlSetActiveAddrs", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// No field of args is used, but the args struct is still read so that the request body is
    /// consumed before the reply is written.
    /// </summary>
    public void RemoteControlGetActiveAddrs_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      RemoteControlGetActiveAddrs_args args = new RemoteControlGetActiveAddrs_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      RemoteControlGetActiveAddrs_result result = new RemoteControlGetActiveAddrs_result();
      try
      {
        try
        {
          result.Success = hi.RemoteControlGetActiveAddrs();
        }
        catch (ProcessInCriticalErrorState ea)
        {
          result.Ea = ea;
        }
        catch (ServiceLockTimeout eb)
        {
          result.Eb = eb;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlGetActiveAddrs", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, "Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlGetActiveAddrs", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Pairs an address with a module UID in one call; the three declared exceptions map to Ea, Eb
    /// and Ec in the same order as in the other remote-control setters.
    /// </summary>
    public void RemoteControlSetActiveFunctionModuleUID_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      RemoteControlSetActiveFunctionModuleUID_args args = new RemoteControlSetActiveFunctionModuleUID_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      RemoteControlSetActiveFunctionModuleUID_result result = new RemoteControlSetActiveFunctionModuleUID_result();
      try
      {
        try
        {
          hi.RemoteControlSetActiveFunctionModuleUID(args.Addr, args.ModUID);
        }
        catch (RemoteControlInvalidParameters ea)
        {
          result.Ea = ea;
        }
        catch (ProcessInCriticalErrorState eb)
        {
          result.Eb = eb;
        }
        catch (ServiceLockTimeout ec)
        {
          result.Ec = ec;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlSetActiveFunctionModuleUID", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, "Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlSetActiveFunctionModuleUID", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Unlike RemoteControlGetMode, this getter declares RemoteControlInvalidParameters, so that
    /// exception reaches the client typed in Ea rather than as InternalError.
    /// </summary>
    public void RemoteControlGetActiveFunctionModuleUID_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      RemoteControlGetActiveFunctionModuleUID_args args = new RemoteControlGetActiveFunctionModuleUID_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      RemoteControlGetActiveFunctionModuleUID_result result = new RemoteControlGetActiveFunctionModuleUID_result();
      try
      {
        try
        {
          result.Success = hi.RemoteControlGetActiveFunctionModuleUID(args.Addr);
        }
        catch (RemoteControlInvalidParameters ea)
        {
          result.Ea = ea;
        }
        catch (ProcessInCriticalErrorState eb)
        {
          result.Eb = eb;
        }
        catch (ServiceLockTimeout ec)
        {
          result.Ec = ec;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlGetActiveFunctionModuleUID", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, "Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlGetActiveFunctionModuleUID", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    /// <summary>
    /// Handles the call with the most arguments; the address field here is named Adr, not Addr as
    /// in the other remote-control calls.
    /// </summary>
    public void RemoteControlTriggerFrame_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      RemoteControlTriggerFrame_args args = new RemoteControlTriggerFrame_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      RemoteControlTriggerFrame_result result = new RemoteControlTriggerFrame_result();
      try
      {
        try
        {
          // The five request fields are passed positionally, so their order must match the
          // parameter list of hi.RemoteControlTriggerFrame; nothing is returned, so the reply
          // again holds either one exception field or nothing.
          hi.RemoteControlTriggerFrame(args.Adr, args.Cmd, args.Toggle, args.Projector, args.Timestamp);
        }
        catch (RemoteControlInvalidParameters ea)
        {
          result.Ea = ea;
        }
        catch (ProcessInCriticalErrorState eb)
        {
          result.Eb = eb;
        }
        catch (ServiceLockTimeout ec)
        {
          result.Ec = ec;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlTriggerFrame", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
      }
      catch (Thrift.Transport.TTransportException)
      {
        throw;
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Error occurred in processor:");
        Console.Error.WriteLine(ex.ToString());
        Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, "Internal error.");
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("RemoteControlTriggerFrame", Thrift.Protocol.TMessageType.Exception, seqid));
        x.Write(oprot);
      }
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }
  }
}
