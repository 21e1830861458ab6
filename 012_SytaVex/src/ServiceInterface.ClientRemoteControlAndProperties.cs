/*
 * Client side of a Thrift service: each public operation calls a send_ method and then the
 * matching recv_ method on the same client. The send_ half writes a Call message named after the
 * operation and tagged with seqid_, serializes an args struct to oprot_, and flushes the transport
 * so the request goes out. The recv_ half reads the reply from iprot_ and rethrows a
 * TApplicationException when the server answered with an exception message. Otherwise it reads a
 * result struct whose isset flags decide between returning a value and throwing a declared
 * exception field. Both halves share the client's protocol objects, so each send_ must be followed
 * by its own recv_ before another request is sent, or a reply would be decoded as the wrong result
 * type.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using Thrift.Transport;
using Thrift.Transport.Client;
using Thrift.Transport.Server;
using Thrift.Processor;


public partial class ServiceInterface {
  public partial class Client : IDisposable, ServiceInterface.Iface, ServiceInterface.ISync {

    #region "R E M O T E   C O N T R O L"

    /// <summary>
    /// Reads the reply to a RemoteControlGetMode call and consumes input only, so the request must
    /// already have been written. The short is returned only when the success flag is set, so a
    /// reply with no success value and no exception flag ends in a MissingResult
    /// TApplicationException rather than a silent 0.
    /// </summary>
    public short recv_RemoteControlGetMode()
    {
      // Only the message type from this header is used below; its name and sequence id are not
      // compared with the request here.
      TMessage msg = iprot_.ReadMessageBegin();
      // An Exception-typed message carries a TApplicationException instead of a result struct, so
      // it is read and the message is closed before throwing, which leaves the input protocol at
      // the start of the next message.
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      // A new result struct for each reply means isset flags from an earlier call cannot carry
      // over into this one.
      RemoteControlGetMode_result result = new RemoteControlGetMode_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The flags are tested in the order success, ea, eb, and the first one set decides the
      // outcome, so a set success flag returns even if an exception field were also present.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      // Reached when the reply decoded cleanly but set none of the flags above, for example an
      // empty result struct.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "RemoteControlGetMode failed: unknown result");
    }

    /// <summary>
    /// Blocks until the reply has been read, then returns normally if the reply sets none of the
    /// exception flags.
    /// </summary>
    public void RemoteControlSetActiveAddrs(List<short> addrs)
    {
      send_RemoteControlSetActiveAddrs(addrs);
      recv_RemoteControlSetActiveAddrs();
    }

    public void send_RemoteControlSetActiveAddrs(List<short> addrs)
    {
      // The server dispatches on the method name in this header, so it must match the server's
      // name for the operation exactly.
      oprot_.WriteMessageBegin(new TMessage("RemoteControlSetActiveAddrs", TMessageType.Call, seqid_));
      RemoteControlSetActiveAddrs_args args = new RemoteControlSetActiveAddrs_args();
      args.Addrs = addrs;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Flushing pushes out any buffered bytes, so the request is not held in a buffer while recv_
      // waits for its reply.
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// A void call still gets a reply message, and reading it is what surfaces server-side
    /// failures. The ea, eb and ec flags are checked in that order, and falling through all three
    /// means success.
    /// </summary>
    public void recv_RemoteControlSetActiveAddrs()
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
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
    }

    /// <summary>
    /// An absent success value never becomes a silent null: with no exception flag set, the reply
    /// raises MissingResult.
    /// </summary>
    public List<short> RemoteControlGetActiveAddrs()
    {
      send_RemoteControlGetActiveAddrs();
      return recv_RemoteControlGetActiveAddrs();
    }

    /// <summary>
    /// No parameters are sent, but an empty args struct is still written because every Thrift call
    /// carries an args struct.
    /// </summary>
    public void send_RemoteControlGetActiveAddrs()
    {
      oprot_.WriteMessageBegin(new TMessage("RemoteControlGetActiveAddrs", TMessageType.Call, seqid_));
      RemoteControlGetActiveAddrs_args args = new RemoteControlGetActiveAddrs_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Only ea and eb are checked here, while the setter also checks ec, so a reply that sets only
    /// ec falls through to the MissingResult exception.
    /// </summary>
    public List<short> recv_RemoteControlGetActiveAddrs()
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
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "RemoteControlGetActiveAddrs failed: unknown result");
    }

    /// <summary>
    /// Both arguments travel in one args struct, so the server receives the address and the module
    /// UID together in a single call.
    /// </summary>
    public void RemoteControlSetActiveFunctionModuleUID(short addr, string modUID)
    {
      send_RemoteControlSetActiveFunctionModuleUID(addr, modUID);
      recv_RemoteControlSetActiveFunctionModuleUID();
    }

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

    public void recv_RemoteControlSetActiveFunctionModuleUID()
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
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
    }

    /// <summary>
    /// Looks up the UID for one address. The reply yields either the string or one of three
    /// exception fields, and MissingResult is the fallback when none is set.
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

    public string recv_RemoteControlGetActiveFunctionModuleUID()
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
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "RemoteControlGetActiveFunctionModuleUID failed: unknown result");
    }

    /// <summary>
    /// None of the five values is range-checked here, so whatever the caller passes is serialized
    /// as given and sent in a single request.
    /// </summary>
    public void RemoteControlTriggerFrame(short adr, RcCommandCodes cmd, bool toggle, short projector, int timestamp)
    {
      send_RemoteControlTriggerFrame(adr, cmd, toggle, projector, timestamp);
      recv_RemoteControlTriggerFrame();
    }

    public void send_RemoteControlTriggerFrame(short adr, RcCommandCodes cmd, bool toggle, short projector, int timestamp)
    {
      oprot_.WriteMessageBegin(new TMessage("RemoteControlTriggerFrame", TMessageType.Call, seqid_));
      RemoteControlTriggerFrame_args args = new RemoteControlTriggerFrame_args();
      args.Adr = adr;
      args.Cmd = cmd;
      args.Toggle = toggle;
      args.Projector = projector;
      args.Timestamp = timestamp;
      // Write serializes the args fields inside the envelope opened above, and the envelope is
      // closed only afterwards, so the order begin, args, end, flush must be kept.
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_RemoteControlTriggerFrame()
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
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
    }

    /// <summary>
    /// Sends an index and a serial together in one request. The reply carries no value, only the
    /// three possible exception flags.
    /// </summary>
    public void RemoteControlSetProjectorIdxForSerial(short projectorIdx, string projectorSerial)
    {
      send_RemoteControlSetProjectorIdxForSerial(projectorIdx, projectorSerial);
      recv_RemoteControlSetProjectorIdxForSerial();
    }

    public void send_RemoteControlSetProjectorIdxForSerial(short projectorIdx, string projectorSerial)
    {
      oprot_.WriteMessageBegin(new TMessage("RemoteControlSetProjectorIdxForSerial", TMessageType.Call, seqid_));
      RemoteControlSetProjectorIdxForSerial_args args = new RemoteControlSetProjectorIdxForSerial_args();
      args.ProjectorIdx = projectorIdx;
      args.ProjectorSerial = projectorSerial;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_RemoteControlSetProjectorIdxForSerial()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      RemoteControlSetProjectorIdxForSerial_result result = new RemoteControlSetProjectorIdxForSerial_result();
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
    }
    #endregion

    /// <summary>
    /// This reply's result is checked for only two exception flags, ea and eb, so the check list is
    /// shorter than for the remote-control setters.
    /// </summary>
    public void triggerReflectionStateChanged(string elementName, bool state)
    {
      send_triggerReflectionStateChanged(elementName, state);
      recv_triggerReflectionStateChanged();
    }

    public void send_triggerReflectionStateChanged(string elementName, bool state)
    {
      oprot_.WriteMessageBegin(new TMessage("triggerReflectionStateChanged", TMessageType.Call, seqid_));
      triggerReflectionStateChanged_args args = new triggerReflectionStateChanged_args();
      args.ElementName = elementName;
      args.State = state;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_triggerReflectionStateChanged()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      triggerReflectionStateChanged_result result = new triggerReflectionStateChanged_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
    }

    /// <summary>
    /// Returns the string value for a named property. For example, a reply with success unset and
    /// ec set throws Ec, and a reply with nothing set throws MissingResult with a message naming
    /// GetProperty.
    /// </summary>
    public string GetProperty(string name)
    {
      send_GetProperty(name);
      return recv_GetProperty();
    }

    public void send_GetProperty(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("GetProperty", TMessageType.Call, seqid_));
      GetProperty_args args = new GetProperty_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public string recv_GetProperty()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetProperty_result result = new GetProperty_result();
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetProperty failed: unknown result");
    }

    /// <summary>
    /// SetProperty's reply can carry five exception fields, ea through ee, which recv_SetProperty
    /// checks in that order.
    /// </summary>
    public void SetProperty(string name, string value)
    {
      send_SetProperty(name, value);
      recv_SetProperty();
    }

    public void send_SetProperty(string name, string value)
    {
      oprot_.WriteMessageBegin(new TMessage("SetProperty", TMessageType.Call, seqid_));
      SetProperty_args args = new SetProperty_args();
      args.Name = name;
      args.Value = value;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Each flag is tested separately and the first one set is thrown without inspecting the later
    /// fields, so a reply that set both eb and ed would deliver only Eb to the caller.
    /// </summary>
    public void recv_SetProperty()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      SetProperty_result result = new SetProperty_result();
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
    }

    /// <summary>
    /// Returns the list of child names for a property name, taken directly from the result's
    /// success field.
    /// </summary>
    public List<string> GetPropChildren(string name)
    {
      send_GetPropChildren(name);
      return recv_GetPropChildren();
    }

    public void send_GetPropChildren(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("GetPropChildren", TMessageType.Call, seqid_));
      GetPropChildren_args args = new GetPropChildren_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<string> recv_GetPropChildren()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetPropChildren_result result = new GetPropChildren_result();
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetPropChildren failed: unknown result");
    }

    /// <summary>
    /// Takes the same single name argument as UnRegisterForChangedProperty, but this reply is
    /// checked for three exception flags where the unregister reply is checked for five.
    /// </summary>
    public void RegisterForChangedProperty(string name)
    {
      send_RegisterForChangedProperty(name);
      recv_RegisterForChangedProperty();
    }

    public void send_RegisterForChangedProperty(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("RegisterForChangedProperty", TMessageType.Call, seqid_));
      RegisterForChangedProperty_args args = new RegisterForChangedProperty_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_RegisterForChangedProperty()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      RegisterForChangedProperty_result result = new RegisterForChangedProperty_result();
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
    }

    /// <summary>
    /// Mirrors RegisterForChangedProperty on the request side. Its reply adds the ed and ee checks,
    /// so it can fail in more ways than registration.
    /// </summary>
    public void UnRegisterForChangedProperty(string name)
    {
      send_UnRegisterForChangedProperty(name);
      recv_UnRegisterForChangedProperty();
    }

    public void send_UnRegisterForChangedProperty(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("UnRegisterForChangedProperty", TMessageType.Call, seqid_));
      UnRegisterForChangedProperty_args args = new UnRegisterForChangedProperty_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_UnRegisterForChangedProperty()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      UnRegisterForChangedProperty_result result = new UnRegisterForChangedProperty_result();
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
    }

    /// <summary>
    /// Takes no arguments but is still a full request and reply round trip, so it blocks until the
    /// server answers and may throw any of five exception fields.
    /// </summary>
    public void TriggerProjection()
    {
      send_TriggerProjection();
      recv_TriggerProjection();
    }

    public void send_TriggerProjection()
    {
      oprot_.WriteMessageBegin(new TMessage("TriggerProjection", TMessageType.Call, seqid_));
      TriggerProjection_args args = new TriggerProjection_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_TriggerProjection()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      TriggerProjection_result result = new TriggerProjection_result();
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
    }

    /// <summary>
    /// Only the port number is set on the args struct. The call returns once the reply shows
    /// neither ea nor eb set.
    /// </summary>
    public void ConnectClientEventChannel(int portAtClient)
    {
      send_ConnectClientEventChannel(portAtClient);
      recv_ConnectClientEventChannel();
    }

    public void send_ConnectClientEventChannel(int portAtClient)
    {
      oprot_.WriteMessageBegin(new TMessage("ConnectClientEventChannel", TMessageType.Call, seqid_));
      ConnectClientEventChannel_args args = new ConnectClientEventChannel_args();
      args.PortAtClient = portAtClient;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_ConnectClientEventChannel()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ConnectClientEventChannel_result result = new ConnectClientEventChannel_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
    }

    /// <summary>
    /// Counterpart to ConnectClientEventChannel: it sends an empty args struct and, like the
    /// connect call, checks only ea and eb in the reply.
    /// </summary>
    public void DisconnectClientEventChannel()
    {
      send_DisconnectClientEventChannel();
      recv_DisconnectClientEventChannel();
    }

    public void send_DisconnectClientEventChannel()
    {
      oprot_.WriteMessageBegin(new TMessage("DisconnectClientEventChannel", TMessageType.Call, seqid_));
      DisconnectClientEventChannel_args args = new DisconnectClientEventChannel_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_DisconnectClientEventChannel()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      DisconnectClientEventChannel_result result = new DisconnectClientEventChannel_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
    }

    /// <summary>
    /// Returns the bool from the reply. A false from the server is a real answer, while an unset
    /// success flag with no exception raises MissingResult instead of defaulting to false.
    /// </summary>
    public bool CheckLicense()
    {
      send_CheckLicense();
      return recv_CheckLicense();
    }

    public void send_CheckLicense()
    {
      oprot_.WriteMessageBegin(new TMessage("CheckLicense", TMessageType.Call, seqid_));
      CheckLicense_args args = new CheckLicense_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public bool recv_CheckLicense()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      CheckLicense_result result = new CheckLicense_result();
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "CheckLicense failed: unknown result");
    }

    /// <summary>
    /// Follows the same two-step pattern as CheckLicense, sending the file name and returning the
    /// server's bool answer.
    /// </summary>
    public bool LoadLicense(string filename)
    {
      send_LoadLicense(filename);
      return recv_LoadLicense();
    }
  }
}
