public partial class ServiceInterface {

  public partial class RemoteControlSetProjectorIdxForSerial_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    [System.Serializable]
    public struct Isset {
      public bool ea;
      public bool eb;
      public bool ec;
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("");
      bool __first = true;
      if(Ea != null && __isset.ea) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ea: ");
        __sb.Append(Ea== null ? "<null>" : Ea.ToString());
      }
      if(Eb != null && __isset.eb) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Eb: ");
        __sb.Append(Eb== null ? "<null>" : Eb.ToString());
      }
      if(Ec != null && __isset.ec) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ec: ");
        __sb.Append(Ec== null ? "<null>" : Ec.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [System.Serializable]
  public class triggerReflectionStateChanged_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    [System.Serializable]
    public struct Isset {
      public bool elementName;
      public bool state;
    }

    private string _elementName;
    private bool _state;

    public string ElementName {
      get {
        return _elementName;
      }
      set {
        __isset.elementName = true;
        this._elementName = value;
      }
    }

    public bool State {
      get {
        return _state;
      }
      set {
        __isset.state = true;
        this._state = value;
      }
    }

    public Isset __isset;

    public triggerReflectionStateChanged_args() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.String) {
                ElementName = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                State = iprot.ReadBool();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new Thrift.Protocol.TStruct("triggerReflectionStateChanged_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (ElementName != null && __isset.elementName) {
          field.Name = "elementName";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ElementName);
          oprot.WriteFieldEnd();
        }
        if (__isset.state) {
          field.Name = "state";
          field.Type = Thrift.Protocol.TType.Bool;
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("");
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

  [System.Serializable]
  public class triggerReflectionStateChanged_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    [System.Serializable]
    public struct Isset {
      public bool ea;
      public bool eb;
    }

    private ProcessInCriticalErrorState _ea;
    private ServiceLockTimeout _eb;

    public ProcessInCriticalErrorState Ea {
      get {
        return _ea;
      }
      set {
        __isset.ea = true;
        this._ea = value;
      }
    }

    public ServiceLockTimeout Eb {
      get {
        return _eb;
      }
      set {
        __isset.eb = true;
        this._eb = value;
      }
    }

    public Isset __isset;

    public triggerReflectionStateChanged_result() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ea = new ProcessInCriticalErrorState();
                Ea.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Eb = new ServiceLockTimeout();
                Eb.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new Thrift.Protocol.TStruct("triggerReflectionStateChanged_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (__isset.ea) {
          if(Ea != null) {
            field.Name = "Ea";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ea.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.eb) {
          if(Eb != null) {
            field.Name = "Eb";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Eb.Write(oprot);
            oprot.WriteFieldEnd();
          }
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("");
      bool __first = true;
      if(Ea != null && __isset.ea) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ea: ");
        __sb.Append(Ea== null ? "<null>" : Ea.ToString());
      }
      if(Eb != null && __isset.eb) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Eb: ");
        __sb.Append(Eb== null ? "<null>" : Eb.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [System.Serializable]
  public class GetProperty_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {

    [System.Serializable]
    public struct Isset {
      public bool name;
    }

    private string _name;

    public string Name {
      get {
        return _name;
      }
      set {
        __isset.name = true;
        this._name = value;
      }
    }


    public Isset __isset;

    public GetProperty_args() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.String) {
                Name = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new Thrift.Protocol.TStruct("GetProperty_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (Name != null && __isset.name) {
          field.Name = "Name";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Name);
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("");
      bool __first = true;
      if (Name != null && __isset.name) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Name: ");
        __sb.Append(Name);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [System.Serializable]
  public class GetProperty_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    [System.Serializable]
    public struct Isset {
      public bool success;
      public bool ea;
      public bool eb;
      public bool ec;
    }

    private string _success;
    private PropertyNotFound _ea;
    private ProcessInCriticalErrorState _eb;
    private ServiceLockTimeout _ec;

    public string Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public PropertyNotFound Ea {
      get {
        return _ea;
      }
      set {
        __isset.ea = true;
        this._ea = value;
      }
    }

    public ProcessInCriticalErrorState Eb {
      get {
        return _eb;
      }
      set {
        __isset.eb = true;
        this._eb = value;
      }
    }

    public ServiceLockTimeout Ec {
      get {
        return _ec;
      }
      set {
        __isset.ec = true;
        this._ec = value;
      }
    }

    public Isset __isset;

    public GetProperty_result() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.String) {
                Success = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ea = new PropertyNotFound();
                Ea.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Eb = new ProcessInCriticalErrorState();
                Eb.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ec = new ServiceLockTimeout();
                Ec.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new Thrift.Protocol.TStruct("GetProperty_result");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Success);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.ea) {
          if(Ea != null) {
            field.Name = "Ea";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ea.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.eb) {
          if(Eb != null) {
            field.Name = "Eb";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Eb.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.ec) {
          if(Ec != null) {
            field.Name = "Ec";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Ec.Write(oprot);
            oprot.WriteFieldEnd();
          }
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("");
      bool __first = true;
      if (Success != null && __isset.success) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Success: ");
        __sb.Append(Success);
      }
      if(Ea != null && __isset.ea) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ea: ");
        __sb.Append(Ea== null ? "<null>" : Ea.ToString());
      }
      if(Eb != null && __isset.eb) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Eb: ");
        __sb.Append(Eb== null ? "<null>" : Eb.ToString());
      }
      if(Ec != null && __isset.ec) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ec: ");
        __sb.Append(Ec== null ? "<null>" : Ec.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [System.Serializable]
  public class SetProperty_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {

    [System.Serializable]
    public struct Isset {
      public bool name;
      public bool value;
    }

    private string _name;
    private string _value;

    public string Name {
      get {
        return _name;
      }
      set {
        __isset.name = true;
        this._name = value;
      }
    }

    public string Value {
      get {
        return _value;
      }
      set {
        __isset.value = true;
        this._value = value;
      }
    }


    public Isset __isset;

    public SetProperty_args() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.String) {
                Name = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                Value = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new Thrift.Protocol.TStruct("SetProperty_args");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (Name != null && __isset.name) {
          field.Name = "Name";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Name);
          oprot.WriteFieldEnd();
        }
        if (Value != null && __isset.value) {
          field.Name = "Value";
          field.Type = Thrift.Protocol.TType.String;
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("");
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

  [System.Serializable]
  public partial class SetProperty_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    [System.Serializable]
    public struct Isset {
      public bool ea;
      public bool eb;
      public bool ec;
      public bool ed;
      public bool ee;
    }

    private PropertyNotFound _ea;
    private PropertyChangeFailed _eb;
    private PropertySetError _ec;
    private ProcessInCriticalErrorState _ed;
    private ServiceLockTimeout _ee;

    public PropertyNotFound Ea {
      get {
        return _ea;
      }
      set {
        __isset.ea = true;
        this._ea = value;
      }
    }

    public PropertyChangeFailed Eb {
      get {
        return _eb;
      }
      set {
        __isset.eb = true;
        this._eb = value;
      }
    }

    public PropertySetError Ec {
      get {
        return _ec;
      }
      set {
        __isset.ec = true;
        this._ec = value;
      }
    }

    public ProcessInCriticalErrorState Ed {
      get {
        return _ed;
      }
      set {
        __isset.ed = true;
        this._ed = value;
      }
    }

    public ServiceLockTimeout Ee {
      get {
        return _ee;
      }
      set {
        __isset.ee = true;
        this._ee = value;
      }
    }

    public Isset __isset;

    public SetProperty_result() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ea = new PropertyNotFound();
                Ea.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Eb = new PropertyChangeFailed();
                Eb.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ec = new PropertySetError();
                Ec.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ed = new ProcessInCriticalErrorState();
                Ed.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ee = new ServiceLockTimeout();
                Ee.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

  }

}
