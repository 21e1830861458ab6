/*
 * Blocking client calls to a remote service, covering reflection state, buffer velocity, named
 * string properties and their change notifications, projection control, a client event channel,
 * file upload, license queries, a pen colour map and the API version. Each public call pairs a
 * send_ method with a recv_ method. The send_ method writes a Call message named after the
 * operation, tagged with the shared seqid_, and the argument struct to oprot_, then flushes. The
 * recv_ method reads the reply from iprot_, turns a protocol-level Exception message into a thrown
 * TApplicationException, and otherwise maps the fields set in the result struct to a return value
 * or a thrown declared exception. A reply is taken as the next message on iprot_, so each send_
 * must be followed by its own recv_ before another call starts on the same client.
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
      /// Sends the element name and state, then blocks until the reply is read. Either of the two
      /// declared exceptions, if set in the reply, is rethrown to the caller.
      /// </summary>
      public void triggerReflectionStateChanged(string elementName, bool state)
      {
        send_triggerReflectionStateChanged(elementName, state);
        recv_triggerReflectionStateChanged();
      }

      /// <summary>
      /// The arguments are copied into the args struct and serialized between WriteMessageBegin and
      /// WriteMessageEnd. The message name string must match the operation name the server
      /// dispatches on.
      /// </summary>
      public void send_triggerReflectionStateChanged(string elementName, bool state)
      {
        // The send_ methods only read seqid_ and never change it, so every request carries the
        // client's current value.
        oprot_.WriteMessageBegin(new TMessage("triggerReflectionStateChanged", TMessageType.Call, seqid_));
        var args = new triggerReflectionStateChanged_args();
        args.ElementName = elementName;
        args.State = state;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flushing pushes buffered bytes onto the wire. Without it, a buffered or framed transport
        // could hold the request while recv_ waits for a reply that never comes.
        oprot_.Transport.Flush();
      }
      public void recv_triggerReflectionStateChanged()
      {
        // Whatever message arrives next on iprot_ is treated as this call's reply.
        TMessage msg = iprot_.ReadMessageBegin();
        // An Exception message type means the server failed at the protocol level rather than
        // raising a declared exception, so the body is a TApplicationException and not a result
        // struct.
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          // The message is closed before throwing so the input protocol stays on a message
          // boundary for the next call.
          iprot_.ReadMessageEnd();
          throw x;
        }
        triggerReflectionStateChanged_result result = new triggerReflectionStateChanged_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Declared exceptions are tested in field order and the first one set is thrown. If
        // neither flag is set, the call returns normally.
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        return;
      }

      /// <summary>
      /// Uses the same send-then-receive pattern for two integer components. Only one declared
      /// exception, e1, is checked on the reply.
      /// </summary>
      public void setBufferVelocity(int dx, int dy)
      {
        send_setBufferVelocity(dx, dy);
        recv_setBufferVelocity();
      }

      public void send_setBufferVelocity(int dx, int dy)
      {
        oprot_.WriteMessageBegin(new TMessage("setBufferVelocity", TMessageType.Call, seqid_));
        var args = new setBufferVelocity_args();
        args.Dx = dx;
        args.Dy = dy;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      public void recv_setBufferVelocity()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        setBufferVelocity_result result = new setBufferVelocity_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        return;
      }

      /// <summary>
      /// Returns the server's string for a named property, or throws one of three declared
      /// exceptions.
      /// </summary>
      public string GetProperty(string name)
      {
        send_GetProperty(name);
        return recv_GetProperty();
      }

      public void send_GetProperty(string name)
      {
        oprot_.WriteMessageBegin(new TMessage("GetProperty", TMessageType.Call, seqid_));
        var args = new GetProperty_args();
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
        // Success is tested before any exception field, so a reply with both set returns the
        // value. For example, with success and e1 unset but e2 set, the call throws E2.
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
        // Reached only when the reply set neither a value nor any of the three exceptions. The
        // caller sees this as a MissingResult TApplicationException, never as a null string.
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetProperty failed: unknown result");
      }

      /// <summary>
      /// Reads the reply for the projector-index-for-serial operation. It returns nothing and
      /// surfaces up to three declared exceptions, checked from e1 onward.
      /// </summary>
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
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        return;
      }

      /// <summary>
      /// Writes a name and value pair and waits for the acknowledgement. Up to five declared
      /// exceptions can come back.
      /// </summary>
      public void SetProperty(string name, string value)
      {
        send_SetProperty(name, value);
        recv_SetProperty();
      }

      public void send_SetProperty(string name, string value)
      {
        oprot_.WriteMessageBegin(new TMessage("SetProperty", TMessageType.Call, seqid_));
        var args = new SetProperty_args();
        args.Name = name;
        args.Value = value;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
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
        // The checks run from e1 to e5, so if a reply sets several of them, the lowest-numbered
        // one is thrown.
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
      /// Returns the child names under a property name. A set but empty list is a valid success and
      /// differs from the MissingResult case below.
      /// </summary>
      public List<string> GetPropChildren(string name)
      {
        send_GetPropChildren(name);
        return recv_GetPropChildren();
      }

      public void send_GetPropChildren(string name)
      {
        oprot_.WriteMessageBegin(new TMessage("GetPropChildren", TMessageType.Call, seqid_));
        var args = new GetPropChildren_args();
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
        // As with GetProperty, a present list wins over any exception field in the same reply.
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
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetPropChildren failed: unknown result");
      }

      /// <summary>
      /// Registers interest in changes of one named property. It returns once the server
      /// acknowledges, with three possible declared exceptions.
      /// </summary>
      public void RegisterForChangedProperty(string name)
      {
        send_RegisterForChangedProperty(name);
        recv_RegisterForChangedProperty();
      }

      public void send_RegisterForChangedProperty(string name)
      {
        oprot_.WriteMessageBegin(new TMessage("RegisterForChangedProperty", TMessageType.Call, seqid_));
        var args = new RegisterForChangedProperty_args();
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
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        return;
      }

      /// <summary>
      /// Counterpart of RegisterForChangedProperty, taking the same name argument. Its reply may
      /// carry up to five declared exceptions.
      /// </summary>
      public void UnRegisterForChangedProperty(string name)
      {
        send_UnRegisterForChangedProperty(name);
        recv_UnRegisterForChangedProperty();
      }

      public void send_UnRegisterForChangedProperty(string name)
      {
        oprot_.WriteMessageBegin(new TMessage("UnRegisterForChangedProperty", TMessageType.Call, seqid_));
        var args = new UnRegisterForChangedProperty_args();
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
      /// Takes no arguments and returns nothing. Failure surfaces through up to four declared
      /// exceptions or a TApplicationException.
      /// </summary>
      public void updateProjection()
      {
        send_updateProjection();
        recv_updateProjection();
      }

      public void send_updateProjection()
      {
        oprot_.WriteMessageBegin(new TMessage("updateProjection", TMessageType.Call, seqid_));
        // The args struct has no fields but is still written, because the server reads a struct as
        // the message body.
        var args = new updateProjection_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      public void recv_updateProjection()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        updateProjection_result result = new updateProjection_result();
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
      /// Takes no arguments; its recv_ reports only protocol-level exceptions.
      /// </summary>
      public void stopProjection()
      {
        send_stopProjection();
        recv_stopProjection();
      }

      public void send_stopProjection()
      {
        oprot_.WriteMessageBegin(new TMessage("stopProjection", TMessageType.Call, seqid_));
        var args = new stopProjection_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      public void recv_stopProjection()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        stopProjection_result result = new stopProjection_result();
        result.Read(iprot_);
        // The result struct is read only to consume the reply body. No field is inspected, so the
        // call returns normally whenever the reply is not an Exception message.
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// Forwards a name and three double offsets through a send/receive pair, in the same blocking
      /// order as the other calls.
      /// </summary>
      public void Translate(string name, double dx, double dy, double dz)
      {
        send_Translate(name, dx, dy, dz);
        recv_Translate();
      }

      /// <summary>
      /// Sends one integer port value and waits for the acknowledgement. Two declared exceptions
      /// may be raised.
      /// </summary>
      public void ConnectClientEventChannel(int portAtClient)
      {
        send_ConnectClientEventChannel(portAtClient);
        recv_ConnectClientEventChannel();
      }

      public void send_ConnectClientEventChannel(int portAtClient)
      {
        oprot_.WriteMessageBegin(new TMessage("ConnectClientEventChannel", TMessageType.Call, seqid_));
        var args = new ConnectClientEventChannel_args();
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
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        return;
      }

      /// <summary>
      /// Takes no arguments. Its reply is checked for the same two declared exceptions as
      /// ConnectClientEventChannel.
      /// </summary>
      public void DisconnectClientEventChannel()
      {
        send_DisconnectClientEventChannel();
        recv_DisconnectClientEventChannel();
      }

      public void send_DisconnectClientEventChannel()
      {
        oprot_.WriteMessageBegin(new TMessage("DisconnectClientEventChannel", TMessageType.Call, seqid_));
        var args = new DisconnectClientEventChannel_args();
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
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        return;
      }

      /// <summary>
      /// Sends a byte array and a target file name in one request.
      /// </summary>
      public void writeFile(byte[] data, string filename)
      {
        send_writeFile(data, filename);
        recv_writeFile();
      }

      public void send_writeFile(byte[] data, string filename)
      {
        oprot_.WriteMessageBegin(new TMessage("writeFile", TMessageType.Call, seqid_));
        var args = new writeFile_args();
        // The whole byte array goes into a single request message, so the serialized message grows
        // with its length.
        args.Data = data;
        args.Filename = filename;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      public void recv_writeFile()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        writeFile_result result = new writeFile_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // No result field is checked, so any reply that is not an Exception message counts as
        // success.
        return;
      }

      /// <summary>
      /// Sends a file name. As with writeFile, the reply is read but not inspected beyond its
      /// message type.
      /// </summary>
      public void loadLicense(string filename)
      {
        send_loadLicense(filename);
        recv_loadLicense();
      }

      public void send_loadLicense(string filename)
      {
        oprot_.WriteMessageBegin(new TMessage("loadLicense", TMessageType.Call, seqid_));
        var args = new loadLicense_args();
        args.Filename = filename;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      public void recv_loadLicense()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        loadLicense_result result = new loadLicense_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// Returns the server's boolean answer for one license module name.
      /// </summary>
      public bool checkLicense(string licenseModule)
      {
        send_checkLicense(licenseModule);
        return recv_checkLicense();
      }

      public void send_checkLicense(string licenseModule)
      {
        oprot_.WriteMessageBegin(new TMessage("checkLicense", TMessageType.Call, seqid_));
        var args = new checkLicense_args();
        args.LicenseModule = licenseModule;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      public bool recv_checkLicense()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        checkLicense_result result = new checkLicense_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // The isset flag tells a false answer apart from no answer. A reply with success set to
        // false returns false, while a reply with no success field falls through to MissingResult.
        if (result.__isset.success) {
          return result.Success;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "checkLicense failed: unknown result");
      }

      /// <summary>
      /// Fetches a LicenseInfo struct with no arguments. No declared exceptions are checked, so
      /// failure shows only as TApplicationException.
      /// </summary>
      public LicenseInfo getLicenseInfo()
      {
        send_getLicenseInfo();
        return recv_getLicenseInfo();
      }

      public void send_getLicenseInfo()
      {
        oprot_.WriteMessageBegin(new TMessage("getLicenseInfo", TMessageType.Call, seqid_));
        var args = new getLicenseInfo_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      public LicenseInfo recv_getLicenseInfo()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getLicenseInfo_result result = new getLicenseInfo_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getLicenseInfo failed: unknown result");
      }

      /// <summary>
      /// Fetches a LicenseValidity value with no arguments. As with getLicenseInfo, an absent value
      /// becomes MissingResult.
      /// </summary>
      public LicenseValidity getLicenseValidity()
      {
        send_getLicenseValidity();
        return recv_getLicenseValidity();
      }

      public void send_getLicenseValidity()
      {
        oprot_.WriteMessageBegin(new TMessage("getLicenseValidity", TMessageType.Call, seqid_));
        var args = new getLicenseValidity_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      public LicenseValidity recv_getLicenseValidity()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getLicenseValidity_result result = new getLicenseValidity_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getLicenseValidity failed: unknown result");
      }

      /// <summary>
      /// Sends the whole map from short keys to RGBValue in one message. An empty dictionary is
      /// still serialized, as a map with zero entries.
      /// </summary>
      public void SetPenColorMap(Dictionary<short, RGBValue> colorMap)
      {
        send_SetPenColorMap(colorMap);
        recv_SetPenColorMap();
      }

      public void send_SetPenColorMap(Dictionary<short, RGBValue> colorMap)
      {
        oprot_.WriteMessageBegin(new TMessage("SetPenColorMap", TMessageType.Call, seqid_));
        var args = new SetPenColorMap_args();
        args.ColorMap = colorMap;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      /// <summary>
      /// Returns normally unless the reply is an Exception message or sets e1 or e2.
      /// </summary>
      public void recv_SetPenColorMap()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetPenColorMap_result result = new SetPenColorMap_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        return;
      }

      /// <summary>
      /// Reads back the colour map. A present map takes precedence over e1 and e2 in the same
      /// reply.
      /// </summary>
      public Dictionary<short, RGBValue> GetPenColorMap()
      {
        send_GetPenColorMap();
        return recv_GetPenColorMap();
      }

      public void send_GetPenColorMap()
      {
        oprot_.WriteMessageBegin(new TMessage("GetPenColorMap", TMessageType.Call, seqid_));
        var args = new GetPenColorMap_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      public Dictionary<short, RGBValue> recv_GetPenColorMap()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        GetPenColorMap_result result = new GetPenColorMap_result();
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
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetPenColorMap failed: unknown result");
      }

      /// <summary>
      /// Asks the server for its Version struct with no arguments. If the reply carries no value,
      /// MissingResult is thrown.
      /// </summary>
      public Version getApiVersion()
      {
        send_getApiVersion();
        return recv_getApiVersion();
      }

      public void send_getApiVersion()
      {
        oprot_.WriteMessageBegin(new TMessage("getApiVersion", TMessageType.Call, seqid_));
        var args = new getApiVersion_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }
      public Version recv_getApiVersion()
      {
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getApiVersion_result result = new getApiVersion_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Version has no declared exceptions, so only a present success field counts as a result.
        if (result.__isset.success) {
          return result.Success;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getApiVersion failed: unknown result");
      }
    }
  }
}
