#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{

  public partial class ClientEventChannel {
    public interface ISync {
      void FunctionModuleStateChanged(string functionModuleId, FunctionModuleStates oldState, FunctionModuleStates newState);
      void GeoTreeChanged(int changedFlags, GeoTreeElemId element);
      void PropertyChanged(string name, string value);
      void RemoteControlFrameReceived(short adr, RcCommandCodes cmd, bool toggle, short projector, int timestamp);
      void onReflectionStateChanged(string elementName, bool state);
    }

    public interface Iface : ISync {
    }

    public partial class Client : IDisposable, Iface {
      public Client(TProtocol prot) : this(prot, prot)
      {
      }

      public Client(TProtocol iprot, TProtocol oprot)
      {
        iprot_ = iprot;
        oprot_ = oprot;
      }

      protected TProtocol iprot_;
      protected TProtocol oprot_;
      protected int seqid_;

      public TProtocol InputProtocol
      {
        get { return iprot_; }
      }
      public TProtocol OutputProtocol
      {
        get { return oprot_; }
      }


      #region " IDisposable Support "
      private bool _IsDisposed;

      // IDisposable
      public void Dispose()
      {
        Dispose(true);
      }
      

      protected virtual void Dispose(bool disposing)
      {
        if (!_IsDisposed)
        {
          if (disposing)
          {
            if (iprot_ != null)
            {
              ((IDisposable)iprot_).Dispose();
            }
            if (oprot_ != null)
            {
              ((IDisposable)oprot_).Dispose();
            }
          }
        }
        _IsDisposed = true;
      }
      #endregion


      public void FunctionModuleStateChanged(string functionModuleId, FunctionModuleStates oldState, FunctionModuleStates newState)
      {
        send_FunctionModuleStateChanged(functionModuleId, oldState, newState);
      }

      public void send_FunctionModuleStateChanged(string functionModuleId, FunctionModuleStates oldState, FunctionModuleStates newState)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleStateChanged", TMessageType.Oneway, seqid_));
        FunctionModuleStateChanged_args args = new FunctionModuleStateChanged_args();
        args.FunctionModuleId = functionModuleId;
        args.OldState = oldState;
        args.NewState = newState;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public void GeoTreeChanged(int changedFlags, GeoTreeElemId element)
      {
        send_GeoTreeChanged(changedFlags, element);
      }

      public void send_GeoTreeChanged(int changedFlags, GeoTreeElemId element)
      {
        oprot_.WriteMessageBegin(new TMessage("GeoTreeChanged", TMessageType.Oneway, seqid_));
        GeoTreeChanged_args args = new GeoTreeChanged_args();
        args.ChangedFlags = changedFlags;
        args.Element = element;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public void PropertyChanged(string name, string value)
      {
        send_PropertyChanged(name, value);
      }

      public void send_PropertyChanged(string name, string value)
      {
        oprot_.WriteMessageBegin(new TMessage("PropertyChanged", TMessageType.Oneway, seqid_));
        PropertyChanged_args args = new PropertyChanged_args();
        args.Name = name;
        args.Value = value;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public void RemoteControlFrameReceived(short adr, RcCommandCodes cmd, bool toggle, short projector, int timestamp)
      {
        send_RemoteControlFrameReceived(adr, cmd, toggle, projector, timestamp);
      }

      public void send_RemoteControlFrameReceived(short adr, RcCommandCodes cmd, bool toggle, short projector, int timestamp)
      {
        oprot_.WriteMessageBegin(new TMessage("RemoteControlFrameReceived", TMessageType.Oneway, seqid_));
        RemoteControlFrameReceived_args args = new RemoteControlFrameReceived_args();
        args.Adr = adr;
        args.Cmd = cmd;
        args.Toggle = toggle;
        args.Projector = projector;
        args.Timestamp = timestamp;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      public void onReflectionStateChanged(string elementName, bool state)
      {
        send_onReflectionStateChanged(elementName, state);
      }

      public void send_onReflectionStateChanged(string elementName, bool state)
      {
        oprot_.WriteMessageBegin(new TMessage("onReflectionStateChanged", TMessageType.Oneway, seqid_));
        onReflectionStateChanged_args args = new onReflectionStateChanged_args();
        args.ElementName = elementName;
        args.State = state;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

    }

    public class Processor : TProcessor {
      public Processor(ISync iface)
      {
        iface_ = iface;
        processMap_["FunctionModuleStateChanged"] = FunctionModuleStateChanged_Process;
        processMap_["GeoTreeChanged"] = GeoTreeChanged_Process;
        processMap_["PropertyChanged"] = PropertyChanged_Process;
        processMap_["RemoteControlFrameReceived"] = RemoteControlFrameReceived_Process;
        processMap_["onReflectionStateChanged"] = onReflectionStateChanged_Process;
      }

      protected delegate void ProcessFunction(int seqid, TProtocol iprot, TProtocol oprot);
      private ISync iface_;
      protected Dictionary<string, ProcessFunction> processMap_ = new Dictionary<string, ProcessFunction>();

      public bool Process(TProtocol iprot, TProtocol oprot)
      {
        try
        {
          TMessage msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            TProtocolUtil.Skip(iprot, TType.Struct);
            iprot.ReadMessageEnd();
            TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
            oprot.WriteMessageBegin(new TMessage(msg.Name, TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            oprot.Transport.Flush();
            return true;
          }
          fn(msg.SeqID, iprot, oprot);
        }
        catch (System.IO.IOException)
        {
          return false;
        }
        return true;
      }

      public void FunctionModuleStateChanged_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        FunctionModuleStateChanged_args args = new FunctionModuleStateChanged_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        try
        {
          iface_.FunctionModuleStateChanged(args.FunctionModuleId, args.OldState, args.NewState);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
        }
      }

      public void GeoTreeChanged_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        GeoTreeChanged_args args = new GeoTreeChanged_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        try
        {
          iface_.GeoTreeChanged(args.ChangedFlags, args.Element);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
        }
      }

      public void PropertyChanged_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        PropertyChanged_args args = new PropertyChanged_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        try
        {
          iface_.PropertyChanged(args.Name, args.Value);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
        }
      }

      public void RemoteControlFrameReceived_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        RemoteControlFrameReceived_args args = new RemoteControlFrameReceived_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        try
        {
          iface_.RemoteControlFrameReceived(args.Adr, args.Cmd, args.Toggle, args.Projector, args.Timestamp);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
        }
      }

      public void onReflectionStateChanged_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        onReflectionStateChanged_args args = new onReflectionStateChanged_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        try
        {
          iface_.onReflectionStateChanged(args.ElementName, args.State);
        }
        catch (TTransportException)
        {
          throw;
        }
        catch (Exception ex)
        {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
        }
      }

    }

    [Serializable]
    public partial class FunctionModuleStateChanged_args : TBase
    {
      private string _functionModuleId;
      private FunctionModuleStates _oldState;
      private FunctionModuleStates _newState;

      public string FunctionModuleId
      {
        get
        {
          return _functionModuleId;
        }
        set
        {
          __isset.functionModuleId = true;
          this._functionModuleId = value;
        }
      }

      public FunctionModuleStates OldState
      {
        get
        {
          return _oldState;
        }
        set
        {
          __isset.oldState = true;
          this._oldState = value;
        }
      }

      public FunctionModuleStates NewState
      {
        get
        {
          return _newState;
        }
        set
        {
          __isset.newState = true;
          this._newState = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool functionModuleId;
        public bool oldState;
        public bool newState;
      }

      public FunctionModuleStateChanged_args()
      {
      }

      public void Read (TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == TType.String) {
                  FunctionModuleId = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.I32) {
                  OldState = (FunctionModuleStates)iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.I32) {
                  NewState = (FunctionModuleStates)iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("FunctionModuleStateChanged_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (FunctionModuleId != null && __isset.functionModuleId) {
            field.Name = "functionModuleId";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FunctionModuleId);
            oprot.WriteFieldEnd();
          }
          if (__isset.oldState) {
            field.Name = "oldState";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)OldState);
            oprot.WriteFieldEnd();
          }
          if (__isset.newState) {
            field.Name = "newState";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)NewState);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("FunctionModuleStateChanged_args(");
        bool __first = true;
        if (FunctionModuleId != null && __isset.functionModuleId) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FunctionModuleId: ");
          __sb.Append(FunctionModuleId);
        }
        if (__isset.oldState) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("OldState: ");
          __sb.Append(OldState);
        }
        if (__isset.newState) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("NewState: ");
          __sb.Append(NewState);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GeoTreeChanged_args : TBase
    {
      private int _changedFlags;
      private GeoTreeElemId _element;

      public int ChangedFlags
      {
        get
        {
          return _changedFlags;
        }
        set
        {
          __isset.changedFlags = true;
          this._changedFlags = value;
        }
      }

      public GeoTreeElemId Element
      {
        get
        {
          return _element;
        }
        set
        {
          __isset.element = true;
          this._element = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool changedFlags;
        public bool element;
      }

      public GeoTreeChanged_args()
      {
      }

      public void Read (TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == TType.I32) {
                  ChangedFlags = iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  Element = new GeoTreeElemId();
                  Element.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("GeoTreeChanged_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.changedFlags) {
            field.Name = "changedFlags";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ChangedFlags);
            oprot.WriteFieldEnd();
          }
          if (Element != null && __isset.element) {
            field.Name = "element";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Element.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GeoTreeChanged_args(");
        bool __first = true;
        if (__isset.changedFlags) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ChangedFlags: ");
          __sb.Append(ChangedFlags);
        }
        if (Element != null && __isset.element) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Element: ");
          __sb.Append(Element== null ? "<null>" : Element.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class PropertyChanged_args : TBase
    {
      private string _name;
      private string _value;

      public string Name
      {
        get
        {
          return _name;
        }
        set
        {
          __isset.name = true;
          this._name = value;
        }
      }

      public string Value
      {
        get
        {
          return _value;
        }
        set
        {
          __isset.value = true;
          this._value = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool name;
        public bool value;
      }

      public PropertyChanged_args()
      {
      }

      public void Read (TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == TType.String) {
                  Name = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  Value = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("PropertyChanged_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Name != null && __isset.name) {
            field.Name = "name";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Name);
            oprot.WriteFieldEnd();
          }
          if (Value != null && __isset.value) {
            field.Name = "value";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Value);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("PropertyChanged_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          __sb.Append(Name);
        }
        if (Value != null && __isset.value) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Value: ");
          __sb.Append(Value);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlFrameReceived_args : TBase
    {
      private short _adr;
      private RcCommandCodes _cmd;
      private bool _toggle;
      private short _projector;
      private int _timestamp;

      public short Adr
      {
        get
        {
          return _adr;
        }
        set
        {
          __isset.adr = true;
          this._adr = value;
        }
      }

      public RcCommandCodes Cmd
      {
        get
        {
          return _cmd;
        }
        set
        {
          __isset.cmd = true;
          this._cmd = value;
        }
      }

      public bool Toggle
      {
        get
        {
          return _toggle;
        }
        set
        {
          __isset.toggle = true;
          this._toggle = value;
        }
      }

      public short Projector
      {
        get
        {
          return _projector;
        }
        set
        {
          __isset.projector = true;
          this._projector = value;
        }
      }

      public int Timestamp
      {
        get
        {
          return _timestamp;
        }
        set
        {
          __isset.timestamp = true;
          this._timestamp = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool adr;
        public bool cmd;
        public bool toggle;
        public bool projector;
        public bool timestamp;
      }

      public RemoteControlFrameReceived_args()
      {
      }

      public void Read (TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == TType.I16) {
                  Adr = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.I32) {
                  Cmd = (RcCommandCodes)iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Bool) {
                  Toggle = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.I16) {
                  Projector = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.I32) {
                  Timestamp = iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("RemoteControlFrameReceived_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.adr) {
            field.Name = "adr";
            field.Type = TType.I16;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Adr);
            oprot.WriteFieldEnd();
          }
          if (__isset.cmd) {
            field.Name = "cmd";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)Cmd);
            oprot.WriteFieldEnd();
          }
          if (__isset.toggle) {
            field.Name = "toggle";
            field.Type = TType.Bool;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Toggle);
            oprot.WriteFieldEnd();
          }
          if (__isset.projector) {
            field.Name = "projector";
            field.Type = TType.I16;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Projector);
            oprot.WriteFieldEnd();
          }
          if (__isset.timestamp) {
            field.Name = "timestamp";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Timestamp);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("RemoteControlFrameReceived_args(");
        bool __first = true;
        if (__isset.adr) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Adr: ");
          __sb.Append(Adr);
        }
        if (__isset.cmd) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Cmd: ");
          __sb.Append(Cmd);
        }
        if (__isset.toggle) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Toggle: ");
          __sb.Append(Toggle);
        }
        if (__isset.projector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Projector: ");
          __sb.Append(Projector);
        }
        if (__isset.timestamp) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Timestamp: ");
          __sb.Append(Timestamp);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class onReflectionStateChanged_args : TBase
    {
      private string _elementName;
      private bool _state;

      public string ElementName
      {
        get
        {
          return _elementName;
        }
        set
        {
          __isset.elementName = true;
          this._elementName = value;
        }
      }

      public bool State
      {
        get
        {
          return _state;
        }
        set
        {
          __isset.state = true;
          this._state = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool elementName;
        public bool state;
      }

      public onReflectionStateChanged_args()
      {
      }

      public void Read (TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == TType.String) {
                  ElementName = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Bool) {
                  State = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("onReflectionStateChanged_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (ElementName != null && __isset.elementName) {
            field.Name = "elementName";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(ElementName);
            oprot.WriteFieldEnd();
          }
          if (__isset.state) {
            field.Name = "state";
            field.Type = TType.Bool;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(State);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("onReflectionStateChanged_args(");
        bool __first = true;
        if (ElementName != null && __isset.elementName) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ElementName: ");
          __sb.Append(ElementName);
        }
        if (__isset.state) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("State: ");
          __sb.Append(State);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


  }
}
