/*
 * Makes blocking remote calls over Thrift to create, run, stop, query and configure function
 * modules and to set or read a remote-control mode by address. Each operation has three parts: a
 * send step that writes a Call message to oprot_, a receive step that reads the reply from iprot_,
 * and a public wrapper that runs the two in that order, so the caller waits for the reply. All the
 * methods share oprot_, iprot_ and seqid_. The receive step reads whatever message comes next and
 * checks only its type, so each send must be followed by its own receive before another call is
 * sent. A reply ends as a return value, a declared exception thrown to the caller, or a
 * TApplicationException.
 */
using Thrift;
using Thrift.Collections;
using System;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Transport;

public partial class ServiceInterface {
  public partial class Client : IDisposable, Iface, ISync {
    /// <summary>
    /// Creates a new function module of the specified type.
    /// </summary>
    public string FunctionModuleCreate(string type, string branchName)
    {
      // The two halves run back to back on the same connection. The reply read by
      // recv_FunctionModuleCreate therefore belongs to the call just flushed, as long as nothing
      // else sends or reads on this client in between.
      send_FunctionModuleCreate(type, branchName);
      return recv_FunctionModuleCreate();
    }

    public void send_FunctionModuleCreate(string type, string branchName)
    {
      // The header carries the method name, the Call type and the current seqid_. seqid_ is only
      // read here, not changed.
      oprot_.WriteMessageBegin(new TMessage("FunctionModuleCreate", TMessageType.Call, seqid_));
      // The parameters are copied into the args struct, which is what gets serialized. A parameter
      // left unassigned here would not reach the server.
      FunctionModuleCreate_args args = new FunctionModuleCreate_args();
      args.Type = type;
      args.BranchName = branchName;
      args.Write(oprot_);
      // WriteMessageEnd closes the message opened by WriteMessageBegin, and the two must stay
      // paired around the args.
      oprot_.WriteMessageEnd();
      // Flushing pushes the written bytes onto the transport. With a buffered transport, leaving
      // this out could keep the request local while the receive step blocks waiting for a reply.
      oprot_.Transport.Flush();
    }

    public string recv_FunctionModuleCreate()
    {
      // Reads the next reply header. Its name and sequence id are not compared with the call; only
      // its type is checked.
      TMessage msg = iprot_.ReadMessageBegin();
      // An Exception-type message has a TApplicationException as its body instead of the result
      // struct, so the body is read as that type and thrown.
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        // The message is closed before throwing so that the input stream is left at the start of
        // the next message.
        iprot_.ReadMessageEnd();
        throw x;
      }
      // The result struct is read whole, and its __isset flags record which of its fields the
      // reply contained.
      FunctionModuleCreate_result result = new FunctionModuleCreate_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Success is checked first, so a reply that set it is returned even if an exception field
      // were also set. After that, the exception fields are tried in the fixed order ea, eb, ec,
      // ed, ee, and the first one present is thrown. For example, a reply with both eb and ed set
      // throws Eb.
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
      // Reached only when the reply set neither success nor any declared exception field. The
      // caller then gets a MissingResult error instead of a null string.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleCreate failed: unknown result");
    }

    /// <summary>
    /// Registers this client with the function module.
    /// </summary>
    public void FunctionModuleRegisterClient(string fModUID)
    {
      // No value comes back, so the call either completes or throws. recv still has to run so that
      // the reply is consumed from iprot_ before the next call.
      send_FunctionModuleRegisterClient(fModUID);
      recv_FunctionModuleRegisterClient();
    }

    public void send_FunctionModuleRegisterClient(string fModUID)
    {
      oprot_.WriteMessageBegin(new TMessage("FunctionModuleRegisterClient", TMessageType.Call, seqid_));
      FunctionModuleRegisterClient_args args = new FunctionModuleRegisterClient_args();
      // The single identifier parameter is sent as the FModUID field.
      args.FModUID = fModUID;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_FunctionModuleRegisterClient()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      FunctionModuleRegisterClient_result result = new FunctionModuleRegisterClient_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // For a void operation the result struct carries only exception fields. Here there are
      // three, and ea is tried first.
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      // No exception field set means the call completed; nothing else is read from the reply.
      return;
    }

    /// <summary>
    /// Releases the function module.
    /// </summary>
    public void FunctionModuleRelease(string functionModuleUID)
    {
      // Send and receive run as a pair. Release returns nothing, but any declared exception in the
      // reply is still thrown from here.
      send_FunctionModuleRelease(functionModuleUID);
      recv_FunctionModuleRelease();
    }

    public void send_FunctionModuleRelease(string functionModuleUID)
    {
      oprot_.WriteMessageBegin(new TMessage("FunctionModuleRelease", TMessageType.Call, seqid_));
      FunctionModuleRelease_args args = new FunctionModuleRelease_args();
      args.FunctionModuleUID = functionModuleUID;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_FunctionModuleRelease()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      FunctionModuleRelease_result result = new FunctionModuleRelease_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // This reply can carry five exception fields, ea to ee, checked in that order.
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
      // Reaching this line with no field set is the normal success path for Release.
      return;
    }

    /// <summary>
    /// Starts the function module.
    /// </summary>
    public bool FunctionModuleRun(string functionModuleUID)
    {
      // The bool result comes only from the reply's success field, never from a default.
      send_FunctionModuleRun(functionModuleUID);
      return recv_FunctionModuleRun();
    }

    public void send_FunctionModuleRun(string functionModuleUID)
    {
      oprot_.WriteMessageBegin(new TMessage("FunctionModuleRun", TMessageType.Call, seqid_));
      FunctionModuleRun_args args = new FunctionModuleRun_args();
      args.FunctionModuleUID = functionModuleUID;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public bool recv_FunctionModuleRun()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      FunctionModuleRun_result result = new FunctionModuleRun_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // A false Success is a real answer only when the success flag is set. If the reply carries
      // neither a value nor an exception, the caller gets MissingResult instead of a default
      // false.
      if (result.__isset.success) {
        return result.Success;
      }
      // This call declares nine exception fields, ea through ei. They are tried strictly in that
      // order, so when several are set the earliest letter wins.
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
      if (result.__isset.ef) {
        throw result.Ef;
      }
      if (result.__isset.eg) {
        throw result.Eg;
      }
      if (result.__isset.eh) {
        throw result.Eh;
      }
      if (result.__isset.ei) {
        throw result.Ei;
      }
      // Thrown when none of the ten possible fields in the reply was set.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleRun failed: unknown result");
    }

    /// <summary>
    /// Stops the function module.
    /// </summary>
    public bool FunctionModuleStop(string functionModuleUID)
    {
      // Stop reports its outcome as a bool read from the reply, in the same way as
      // FunctionModuleRun.
      send_FunctionModuleStop(functionModuleUID);
      return recv_FunctionModuleStop();
    }

    public void send_FunctionModuleStop(string functionModuleUID)
    {
      oprot_.WriteMessageBegin(new TMessage("FunctionModuleStop", TMessageType.Call, seqid_));
      FunctionModuleStop_args args = new FunctionModuleStop_args();
      args.FunctionModuleUID = functionModuleUID;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public bool recv_FunctionModuleStop()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      FunctionModuleStop_result result = new FunctionModuleStop_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      // Four exception fields, ea to ed, are possible for Stop. They are checked only after
      // success is found missing.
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
      // An empty result struct ends here as MissingResult rather than as false.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleStop failed: unknown result");
    }

    /// <summary>
    /// Sets a property of the function module.
    /// </summary>
    public void FunctionModuleSetProperty(string functionModuleUID, string propertyName, string propertyValue)
    {
      // Three strings go out in one call. The receive step returns nothing but can throw any of
      // seven declared exceptions.
      send_FunctionModuleSetProperty(functionModuleUID, propertyName, propertyValue);
      recv_FunctionModuleSetProperty();
    }

    public void send_FunctionModuleSetProperty(string functionModuleUID, string propertyName, string propertyValue)
    {
      oprot_.WriteMessageBegin(new TMessage("FunctionModuleSetProperty", TMessageType.Call, seqid_));
      FunctionModuleSetProperty_args args = new FunctionModuleSetProperty_args();
      // The module id, the property name and the value are all sent as strings, so the value goes
      // out as text whatever the property's kind.
      args.FunctionModuleUID = functionModuleUID;
      args.PropertyName = propertyName;
      args.PropertyValue = propertyValue;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_FunctionModuleSetProperty()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      FunctionModuleSetProperty_result result = new FunctionModuleSetProperty_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Seven exception fields, ea to eg, are checked in order. The first one found set is thrown,
      // and the rest are ignored.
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
      if (result.__isset.ef) {
        throw result.Ef;
      }
      if (result.__isset.eg) {
        throw result.Eg;
      }
      // No exception field set means the property was accepted.
      return;
    }

    /// <summary>
    /// Gets the value of the specified property of the function module.
    /// </summary>
    public string FunctionModuleGetProperty(string functionModuleUID, string propertyName)
    {
      // The property value comes back as a string; a missing success field turns into
      // MissingResult instead of null.
      send_FunctionModuleGetProperty(functionModuleUID, propertyName);
      return recv_FunctionModuleGetProperty();
    }

    public void send_FunctionModuleGetProperty(string functionModuleUID, string propertyName)
    {
      oprot_.WriteMessageBegin(new TMessage("FunctionModuleGetProperty", TMessageType.Call, seqid_));
      FunctionModuleGetProperty_args args = new FunctionModuleGetProperty_args();
      args.FunctionModuleUID = functionModuleUID;
      args.PropertyName = propertyName;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public string recv_FunctionModuleGetProperty()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      FunctionModuleGetProperty_result result = new FunctionModuleGetProperty_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // A set success field is returned at once, even when its string is empty.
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetProperty failed: unknown result");
    }

    /// <summary>
    /// Gets the value of the specified option of the specified property.
    /// </summary>
    public string FunctionModuleGetPropertyOption(string functionModuleUID, string propertyName, string optionName)
    {
      // The option query adds optionName to the module id and property name, and all three travel
      // in one args struct.
      send_FunctionModuleGetPropertyOption(functionModuleUID, propertyName, optionName);
      return recv_FunctionModuleGetPropertyOption();
    }

    public void send_FunctionModuleGetPropertyOption(string functionModuleUID, string propertyName, string optionName)
    {
      oprot_.WriteMessageBegin(new TMessage("FunctionModuleGetPropertyOption", TMessageType.Call, seqid_));
      FunctionModuleGetPropertyOption_args args = new FunctionModuleGetPropertyOption_args();
      args.FunctionModuleUID = functionModuleUID;
      args.PropertyName = propertyName;
      // OptionName is the third field of the same request, which narrows the query to one option
      // of the named property.
      args.OptionName = optionName;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public string recv_FunctionModuleGetPropertyOption()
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
      // As with FunctionModuleGetProperty, the string result is returned only when its success
      // flag is set. Otherwise five exception fields follow.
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetPropertyOption failed: unknown result");
    }

    /// <summary>
    /// Returns the instances of all created function modules.
    /// </summary>
    public List<string> FunctionModuleGetInstances()
    {
      send_FunctionModuleGetInstances();
      return recv_FunctionModuleGetInstances();
    }

    public void send_FunctionModuleGetInstances()
    {
      // This call has no parameters. Its empty args struct is still written, because the message
      // body is always a struct.
      oprot_.WriteMessageBegin(new TMessage("FunctionModuleGetInstances", TMessageType.Call, seqid_));
      FunctionModuleGetInstances_args args = new FunctionModuleGetInstances_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<string> recv_FunctionModuleGetInstances()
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
      // The list is returned as read from the reply. An empty list is a normal answer, unlike a
      // reply with no success field, which ends in MissingResult.
      if (result.__isset.success) {
        return result.Success;
      }
      // Only two exception fields, ea and eb, are declared for this call.
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetInstances failed: unknown result");
    }

    /// <summary>
    /// Queries the remaining run time of the function module.
    /// </summary>
    public double FunctionModuleGetRemainingRunTime(string functionModuleUID)
    {
      // The remaining run time comes back as a double; its unit is not given by the reply.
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

    public double recv_FunctionModuleGetRemainingRunTime()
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
      // A returned 0.0 is a value the server set, since this path is taken only when the success
      // flag is present.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      // Exception fields ec and ed are checked after ea and eb, in that order.
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetRemainingRunTime failed: unknown result");
    }

    /// <summary>
    /// Queries the run exception string of the function module.
    /// </summary>
    public string FunctionModuleGetRunExceptionString(string functionModuleUID)
    {
      // The run exception text is requested by module id alone and returned as a string.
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

    public string recv_FunctionModuleGetRunExceptionString()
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
      // An empty string returned here is a real answer from the reply, not an error.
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetRunExceptionString failed: unknown result");
    }

    /// <summary>
    /// Queries the current state of the function module.
    /// </summary>
    public FunctionModuleStates FunctionModuleGetState(string functionModuleUID)
    {
      // The state is returned as the FunctionModuleStates enum read from the reply.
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

    public FunctionModuleStates recv_FunctionModuleGetState()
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
      // The enum value is returned as read, and only when the success flag is set. Four exception
      // fields are checked after it.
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleGetState failed: unknown result");
    }

    /// <summary>
    /// Sets the mode at the given address.
    /// </summary>
    public void RemoteControlSetMode(short addr, short mode)
    {
      // Both values are 16-bit, and the receive step returns nothing but can throw one of three
      // declared exceptions.
      send_RemoteControlSetMode(addr, mode);
      recv_RemoteControlSetMode();
    }

    public void send_RemoteControlSetMode(short addr, short mode)
    {
      oprot_.WriteMessageBegin(new TMessage("RemoteControlSetMode", TMessageType.Call, seqid_));
      RemoteControlSetMode_args args = new RemoteControlSetMode_args();
      // addr and mode are shorts. A caller holding an int must narrow it first, since only values
      // from -32768 to 32767 fit; for example, 40000 cannot be sent as given.
      args.Addr = addr;
      args.Mode = mode;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_RemoteControlSetMode()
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
      // The three exception fields, ea to ec, are checked in order, and the first one set is
      // thrown.
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      // No exception field set means the mode was set without error.
      return;
    }

    /// <summary>
    /// Gets the mode at the given address.
    /// </summary>
    public short RemoteControlGetMode(short addr)
    {
      // The mode is read back for a single address and returned as a short.
      send_RemoteControlGetMode(addr);
      return recv_RemoteControlGetMode();
    }

    public void send_RemoteControlGetMode(short addr)
    {
      oprot_.WriteMessageBegin(new TMessage("RemoteControlGetMode", TMessageType.Call, seqid_));
      RemoteControlGetMode_args args = new RemoteControlGetMode_args();
      // The address is the only field of this request, so the mode to read is chosen by addr
      // alone.
      args.Addr = addr;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Flushing sends the request. The reply must then be read before any other call goes out on
      // this client, because the receive step reads the next message in the stream.
      oprot_.Transport.Flush();
    }
  }
}
