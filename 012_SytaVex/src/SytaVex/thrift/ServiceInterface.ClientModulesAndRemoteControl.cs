/*
 * Implements the client side of remote calls for function modules and remote control over Apache
 * Thrift, through a protocol pair held by the enclosing client. Each public call is a blocking
 * wrapper that runs its send_ method and then its recv_ method. The send_ method writes a Call
 * message with the shared seqid_, fills the call's args struct, writes it and flushes the
 * transport. The recv_ method reads the next message from iprot_, turns a server-side application
 * error or a declared exception into a thrown exception, and returns the success value if there is
 * one. Because the reply is taken as whatever message comes next, every send_ must be followed by
 * exactly one matching recv_ before the next call is written.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  public partial class ServiceInterface {
    public partial class Client : IDisposable, Iface, ISync {
      /// <summary>
      /// Reads the reply to a FunctionModuleGetProperty call; it expects that call's request to
      /// have been written already, since it consumes whatever message is next on iprot_.
      /// </summary>
      public string recv_FunctionModuleGetProperty()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          // An Exception message carries a TApplicationException rather than a result struct, so
          // it is decoded and thrown instead of being read as the result.
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            // The message end is read before throwing so the input protocol is left at the start
            // of the next message and the connection can carry later calls.
            iprot_.ReadMessageEnd();
            throw x;
          }
          // The result struct holds at most the success value plus the declared exceptions e1 to
          // e5, each with its own isset flag that Read sets as fields arrive.
          FunctionModuleGetProperty_result result = new FunctionModuleGetProperty_result();
          result.Read(iprot_);
          iprot_.ReadMessageEnd();
          // Success is tested first, and the exceptions after it in order e1 to e5, so only the
          // first field found set takes effect.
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
          // Reached when the reply decoded cleanly but set neither success nor any declared
          // exception; the caller gets a MissingResult error instead of a default string.
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetProperty failed: unknown result");
        }
      }

      /// <summary>
      /// Blocking call: sends the three strings and waits for the server's option value, throwing
      /// whatever recv_FunctionModuleGetPropertyOption throws.
      /// </summary>
      public string FunctionModuleGetPropertyOption(string functionModuleUID, string propertyName, string optionName)
      {
        send_FunctionModuleGetPropertyOption(functionModuleUID, propertyName, optionName);
        return recv_FunctionModuleGetPropertyOption();
      }

      /// <summary>
      /// The three arguments go into the args struct in the order module UID, property name, option
      /// name; the struct's Write decides how they are laid out on the wire.
      /// </summary>
      public void send_FunctionModuleGetPropertyOption(string functionModuleUID, string propertyName, string optionName)
      {
        // The message name must equal the server's method name exactly, since the server uses it
        // to pick the handler; seqid_ is sent as it stands and is not changed here.
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleGetPropertyOption", TMessageType.Call, seqid_));
        FunctionModuleGetPropertyOption_args args = new FunctionModuleGetPropertyOption_args();
        args.FunctionModuleUID = functionModuleUID;
        args.PropertyName = propertyName;
        args.OptionName = optionName;
        // WriteMessageEnd closes the frame opened by WriteMessageBegin; a frame left open would
        // leave the server waiting for the rest of the request.
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flushing pushes the buffered request out so the server can answer; without it the
        // following recv_ could block on a reply to a request that was never sent.
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Same reply handling as for FunctionModuleGetProperty, with five declared exceptions
      /// checked after success.
      /// </summary>
      public string recv_FunctionModuleGetPropertyOption()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          FunctionModuleGetPropertyOption_result result = new FunctionModuleGetPropertyOption_result();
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
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetPropertyOption failed: unknown result");
        }
      }

      /// <summary>
      /// Takes no arguments and returns the list of strings the server reports as instances.
      /// </summary>
      public List<string> FunctionModuleGetInstances()
      {
        send_FunctionModuleGetInstances();
        return recv_FunctionModuleGetInstances();
      }

      /// <summary>
      /// The args struct is empty but is still written, because the server reads an args struct for
      /// every call, even one with no fields.
      /// </summary>
      public void send_FunctionModuleGetInstances()
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleGetInstances", TMessageType.Call, seqid_));
        FunctionModuleGetInstances_args args = new FunctionModuleGetInstances_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// This reply declares only two exceptions, so after success only e1 and e2 are tested.
      /// </summary>
      public List<string> recv_FunctionModuleGetInstances()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          FunctionModuleGetInstances_result result = new FunctionModuleGetInstances_result();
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
          // For example, a reply whose struct sets neither success nor e1 nor e2 ends here with
          // the message "FunctionModuleGetInstances failed: unknown result".
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetInstances failed: unknown result");
        }
      }

      /// <summary>
      /// Returns the remaining run time as a double for the module given by its UID.
      /// </summary>
      public double FunctionModuleGetRemainingRunTime(string functionModuleUID)
      {
        send_FunctionModuleGetRemainingRunTime(functionModuleUID);
        return recv_FunctionModuleGetRemainingRunTime();
      }

      public void send_FunctionModuleGetRemainingRunTime(string functionModuleUID)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleGetRemainingRunTime", TMessageType.Call, seqid_));
        FunctionModuleGetRemainingRunTime_args args = new FunctionModuleGetRemainingRunTime_args();
        args.FunctionModuleUID = functionModuleUID;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// The success value is a double, so the isset flag, not the value, tells a real answer from
      /// an absent one: a reply of 0.0 with success set returns 0.0, while a reply with nothing set
      /// throws MissingResult.
      /// </summary>
      public double recv_FunctionModuleGetRemainingRunTime()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          FunctionModuleGetRemainingRunTime_result result = new FunctionModuleGetRemainingRunTime_result();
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
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetRemainingRunTime failed: unknown result");
        }
      }

      /// <summary>
      /// Returns the string the server reports as the module's run exception, for the module given
      /// by its UID.
      /// </summary>
      public string FunctionModuleGetRunExceptionString(string functionModuleUID)
      {
        send_FunctionModuleGetRunExceptionString(functionModuleUID);
        return recv_FunctionModuleGetRunExceptionString();
      }

      public void send_FunctionModuleGetRunExceptionString(string functionModuleUID)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleGetRunExceptionString", TMessageType.Call, seqid_));
        FunctionModuleGetRunExceptionString_args args = new FunctionModuleGetRunExceptionString_args();
        args.FunctionModuleUID = functionModuleUID;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Four declared exceptions are checked here, in order e1 to e4, after the success field.
      /// </summary>
      public string recv_FunctionModuleGetRunExceptionString()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          FunctionModuleGetRunExceptionString_result result = new FunctionModuleGetRunExceptionString_result();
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
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetRunExceptionString failed: unknown result");
        }
      }

      /// <summary>
      /// Returns the module's state as a FunctionModuleStates value for the given UID.
      /// </summary>
      public FunctionModuleStates FunctionModuleGetState(string functionModuleUID)
      {
        send_FunctionModuleGetState(functionModuleUID);
        return recv_FunctionModuleGetState();
      }

      public void send_FunctionModuleGetState(string functionModuleUID)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleGetState", TMessageType.Call, seqid_));
        FunctionModuleGetState_args args = new FunctionModuleGetState_args();
        args.FunctionModuleUID = functionModuleUID;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// As with the double result, the enum success field is trusted only when its isset flag is
      /// set, so a default enum value is never returned for a missing answer.
      /// </summary>
      public FunctionModuleStates recv_FunctionModuleGetState()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          FunctionModuleGetState_result result = new FunctionModuleGetState_result();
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
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetState failed: unknown result");
        }
      }

      /// <summary>
      /// Void call: the recv_ step is still needed, because it consumes the reply and raises any
      /// error the server reports for setting the mode.
      /// </summary>
      public void RemoteControlSetMode(short addr, short mode)
      {
        send_RemoteControlSetMode(addr, mode);
        recv_RemoteControlSetMode();
      }

      /// <summary>
      /// Both shorts go into the args struct as given; no range check is made on the client side.
      /// </summary>
      public void send_RemoteControlSetMode(short addr, short mode)
      {
        oprot_.WriteMessageBegin(new TMessage("RemoteControlSetMode", TMessageType.Call, seqid_));
        RemoteControlSetMode_args args = new RemoteControlSetMode_args();
        args.Addr = addr;
        args.Mode = mode;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// A void call has no success field, so once none of e1, e2 or e3 is set the method returns
      /// normally and no MissingResult error is raised.
      /// </summary>
      public void recv_RemoteControlSetMode()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          RemoteControlSetMode_result result = new RemoteControlSetMode_result();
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
        }
      }

      /// <summary>
      /// Returns the mode the server reports for the given address as a short.
      /// </summary>
      public short RemoteControlGetMode(short addr)
      {
        send_RemoteControlGetMode(addr);
        return recv_RemoteControlGetMode();
      }

      public void send_RemoteControlGetMode(short addr)
      {
        oprot_.WriteMessageBegin(new TMessage("RemoteControlGetMode", TMessageType.Call, seqid_));
        RemoteControlGetMode_args args = new RemoteControlGetMode_args();
        args.Addr = addr;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Two declared exceptions are possible here; a reply with no success and neither exception
      /// set is turned into MissingResult.
      /// </summary>
      public short recv_RemoteControlGetMode()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          RemoteControlGetMode_result result = new RemoteControlGetMode_result();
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
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "RemoteControlGetMode failed: unknown result");
        }
      }

      /// <summary>
      /// Sends the whole list of addresses in one call and waits for the server to acknowledge or
      /// reject it.
      /// </summary>
      public void RemoteControlSetActiveAddrs(List<short> addrs)
      {
        send_RemoteControlSetActiveAddrs(addrs);
        recv_RemoteControlSetActiveAddrs();
      }

      /// <summary>
      /// The list object is placed in the args struct and serialized by its Write; any change to
      /// the list before Write runs would be what gets sent.
      /// </summary>
      public void send_RemoteControlSetActiveAddrs(List<short> addrs)
      {
        oprot_.WriteMessageBegin(new TMessage("RemoteControlSetActiveAddrs", TMessageType.Call, seqid_));
        RemoteControlSetActiveAddrs_args args = new RemoteControlSetActiveAddrs_args();
        args.Addrs = addrs;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Returns normally when none of the three declared exceptions is set, which is the only
      /// success signal a void reply has.
      /// </summary>
      public void recv_RemoteControlSetActiveAddrs()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          RemoteControlSetActiveAddrs_result result = new RemoteControlSetActiveAddrs_result();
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
        }
      }

      /// <summary>
      /// Returns the server's list of active addresses as shorts.
      /// </summary>
      public List<short> RemoteControlGetActiveAddrs()
      {
        send_RemoteControlGetActiveAddrs();
        return recv_RemoteControlGetActiveAddrs();
      }

      public void send_RemoteControlGetActiveAddrs()
      {
        oprot_.WriteMessageBegin(new TMessage("RemoteControlGetActiveAddrs", TMessageType.Call, seqid_));
        RemoteControlGetActiveAddrs_args args = new RemoteControlGetActiveAddrs_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// The returned list is the one decoded from the reply; only the success flag decides whether
      /// it is returned or MissingResult is thrown.
      /// </summary>
      public List<short> recv_RemoteControlGetActiveAddrs()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          RemoteControlGetActiveAddrs_result result = new RemoteControlGetActiveAddrs_result();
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
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "RemoteControlGetActiveAddrs failed: unknown result");
        }
      }

      /// <summary>
      /// Sets, for one address, which function module UID the server treats as active, waiting for
      /// the server's answer.
      /// </summary>
      public void RemoteControlSetActiveFunctionModuleUID(short addr, string modUID)
      {
        send_RemoteControlSetActiveFunctionModuleUID(addr, modUID);
        recv_RemoteControlSetActiveFunctionModuleUID();
      }

      /// <summary>
      /// The address and module UID are the only fields set; both are written in one args struct.
      /// </summary>
      public void send_RemoteControlSetActiveFunctionModuleUID(short addr, string modUID)
      {
        oprot_.WriteMessageBegin(new TMessage("RemoteControlSetActiveFunctionModuleUID", TMessageType.Call, seqid_));
        RemoteControlSetActiveFunctionModuleUID_args args = new RemoteControlSetActiveFunctionModuleUID_args();
        args.Addr = addr;
        args.ModUID = modUID;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Only declared exceptions can end this call abnormally once the message is read; with none
      /// set it simply returns.
      /// </summary>
      public void recv_RemoteControlSetActiveFunctionModuleUID()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          RemoteControlSetActiveFunctionModuleUID_result result = new RemoteControlSetActiveFunctionModuleUID_result();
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
        }
      }

      /// <summary>
      /// Returns the function module UID the server reports as active for the given address.
      /// </summary>
      public string RemoteControlGetActiveFunctionModuleUID(short addr)
      {
        send_RemoteControlGetActiveFunctionModuleUID(addr);
        return recv_RemoteControlGetActiveFunctionModuleUID();
      }

      public void send_RemoteControlGetActiveFunctionModuleUID(short addr)
      {
        oprot_.WriteMessageBegin(new TMessage("RemoteControlGetActiveFunctionModuleUID", TMessageType.Call, seqid_));
        RemoteControlGetActiveFunctionModuleUID_args args = new RemoteControlGetActiveFunctionModuleUID_args();
        args.Addr = addr;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Success is tested before the three declared exceptions, so a reply setting both a value
      /// and an exception would return the value.
      /// </summary>
      public string recv_RemoteControlGetActiveFunctionModuleUID()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          RemoteControlGetActiveFunctionModuleUID_result result = new RemoteControlGetActiveFunctionModuleUID_result();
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
          throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "RemoteControlGetActiveFunctionModuleUID failed: unknown result");
        }
      }

      /// <summary>
      /// Passes five values to the server in one blocking call and returns only after the reply has
      /// been read and checked.
      /// </summary>
      public void RemoteControlTriggerFrame(short adr, RcCommandCodes cmd, bool toggle, short projector, int timestamp)
      {
        send_RemoteControlTriggerFrame(adr, cmd, toggle, projector, timestamp);
        recv_RemoteControlTriggerFrame();
      }

      /// <summary>
      /// Every field, including the bool toggle and the int timestamp, is copied into the args
      /// struct as given; the client adds no timestamp or toggle logic of its own.
      /// </summary>
      public void send_RemoteControlTriggerFrame(short adr, RcCommandCodes cmd, bool toggle, short projector, int timestamp)
      {
        oprot_.WriteMessageBegin(new TMessage("RemoteControlTriggerFrame", TMessageType.Call, seqid_));
        RemoteControlTriggerFrame_args args = new RemoteControlTriggerFrame_args();
        args.Adr = adr;
        args.Cmd = cmd;
        args.Toggle = toggle;
        args.Projector = projector;
        args.Timestamp = timestamp;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Three declared exceptions are checked; if none is set the trigger is taken as accepted and
      /// the method returns.
      /// </summary>
      public void recv_RemoteControlTriggerFrame()
      {
        {
          TMessage msg = iprot_.ReadMessageBegin();
          if (msg.Type == TMessageType.Exception) {
            TApplicationException x = TApplicationException.Read(iprot_);
            iprot_.ReadMessageEnd();
            throw x;
          }
          RemoteControlTriggerFrame_result result = new RemoteControlTriggerFrame_result();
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
        }
      }

      /// <summary>
      /// Blocking call that sends a projector index together with a serial string to the server and
      /// then reads the matching reply.
      /// </summary>
      public void RemoteControlSetProjectorIdxForSerial(short projectorIdx, string projectorSerial)
      {
        send_RemoteControlSetProjectorIdxForSerial(projectorIdx, projectorSerial);
        recv_RemoteControlSetProjectorIdxForSerial();
      }

      /// <summary>
      /// The index and serial are written in one args struct, so the server receives both or, if
      /// writing fails, the call ends before anything is flushed.
      /// </summary>
      public void send_RemoteControlSetProjectorIdxForSerial(short projectorIdx, string projectorSerial)
      {
        oprot_.WriteMessageBegin(new TMessage("RemoteControlSetProjectorIdxForSerial", TMessageType.Call, seqid_));
        RemoteControlSetProjectorIdxForSerial_args args = new RemoteControlSetProjectorIdxForSerial_args();
        args.ProjectorIdx = projectorIdx;
        args.ProjectorSerial = projectorSerial;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // The flush ends the send step; the reply for this call is read by the matching recv_
        // method.
        oprot_.Transport.Flush();
      }
    }
  }
}
