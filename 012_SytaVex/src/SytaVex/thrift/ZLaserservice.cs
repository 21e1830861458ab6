#pragma warning disable 1591

namespace sytavex.thrift {
  [System.Serializable]
  public class ClientNotRegisteredForFunctionModule : Thrift.TException, Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {
    private string _clientId;
    private string _fModUID;

    public Isset __isset;
    #if !SILVERLIGHT
    [System.SerializableAttribute]
    #endif
    public struct Isset {
      public bool clientId;
      public bool fModUID;
    }

    public string ClientId
    {
      get
      {
        return _clientId;
      }
      set
      {
        __isset.clientId = true;
        this._clientId = value;
      }
    }

    public string FModUID
    {
      get
      {
        return _fModUID;
      }
      set
      {
        __isset.fModUID = true;
        this._fModUID = value;
      }
    }

    public ClientNotRegisteredForFunctionModule() {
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
                ClientId = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                FModUID = iprot.ReadString();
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
        var struc = new Thrift.Protocol.TStruct("ClientNotRegisteredForFunctionModule");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (ClientId != null && __isset.clientId) {
          field.Name = "clientId";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ClientId);
          oprot.WriteFieldEnd();
        }
        if (FModUID != null && __isset.fModUID) {
          field.Name = "fModUID";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(FModUID);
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
      var __sb = new System.Text.StringBuilder("ClientNotRegisteredForFunctionModule(");
      bool __first = true;
      if (ClientId != null && __isset.clientId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ClientId: ");
        __sb.Append(ClientId);
      }
      if (FModUID != null && __isset.fModUID) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FModUID: ");
        __sb.Append(FModUID);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [System.Serializable]
  public class ClientNotRegisteredForPropertyAccessNotification : Thrift.TException, Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {
    private string _clientId;
    private string _propName;

    public Isset __isset;
    #if !SILVERLIGHT
    [System.SerializableAttribute]
    #endif
    public struct Isset {
      public bool clientId;
      public bool propName;
    }

    public string ClientId
    {
      get
      {
        return _clientId;
      }
      set
      {
        __isset.clientId = true;
        this._clientId = value;
      }
    }

    public string PropName
    {
      get
      {
        return _propName;
      }
      set
      {
        __isset.propName = true;
        this._propName = value;
      }
    }

    public ClientNotRegisteredForPropertyAccessNotification() {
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
                ClientId = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                PropName = iprot.ReadString();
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
        var struc = new Thrift.Protocol.TStruct("ClientNotRegisteredForPropertyAccessNotification");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        if (ClientId != null && __isset.clientId) {
          field.Name = "clientId";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ClientId);
          oprot.WriteFieldEnd();
        }
        if (PropName != null && __isset.propName) {
          field.Name = "propName";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(PropName);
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
      var __sb = new System.Text.StringBuilder("ClientNotRegisteredForPropertyAccessNotification(");
      bool __first = true;
      if (ClientId != null && __isset.clientId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ClientId: ");
        __sb.Append(ClientId);
      }
      if (PropName != null && __isset.propName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PropName: ");
        __sb.Append(PropName);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
