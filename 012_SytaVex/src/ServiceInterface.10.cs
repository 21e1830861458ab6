using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class ServiceInterface {
  public partial class GetCircleSegment_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {
    [Serializable]
    public struct Isset {
      public bool success;
      public bool ea;
      public bool eb;
      public bool ec;
      public bool ed;
      public bool ee;
    }

    public ElementHasWrongType Ed
    {
      get
      {
        return _ed;
      }
      set
      {
        __isset.ed = true;
        this._ed = value;
      }
    }

    public InvalidRelativePath Ee
    {
      get
      {
        return _ee;
      }
      set
      {
        __isset.ee = true;
        this._ee = value;
      }
    }


    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Success = new CircleSegment();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ea = new ElementDoesNotExist();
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
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ed = new ElementHasWrongType();
                Ed.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ee = new InvalidRelativePath();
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetCircleSegment_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ea) {
          if (Ea != null) {
            field.Name = "Ea";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ea.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.eb) {
          if (Eb != null) {
            field.Name = "Eb";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Eb.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ec) {
          if (Ec != null) {
            field.Name = "Ec";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Ec.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ed) {
          if (Ed != null) {
            field.Name = "Ed";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Ed.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ee) {
          if (Ee != null) {
            field.Name = "Ee";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Ee.Write(oprot);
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetCircleSegment_result(");
      bool __first = true;
      if (Success != null && __isset.success) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Success: ");
        __sb.Append(Success== null ? "<null>" : Success.ToString());
      }
      if (Ea != null && __isset.ea) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ea: ");
        __sb.Append(Ea== null ? "<null>" : Ea.ToString());
      }
      if (Eb != null && __isset.eb) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Eb: ");
        __sb.Append(Eb== null ? "<null>" : Eb.ToString());
      }
      if (Ec != null && __isset.ec) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ec: ");
        __sb.Append(Ec== null ? "<null>" : Ec.ToString());
      }
      if (Ed != null && __isset.ed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ed: ");
        __sb.Append(Ed== null ? "<null>" : Ed.ToString());
      }
      if (Ee != null && __isset.ee) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ee: ");
        __sb.Append(Ee== null ? "<null>" : Ee.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [Serializable]
  public class GetTextElement_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {
    private string _name;

    public ServiceInterface.GetTextElement_args.Isset __isset;
    [Serializable]
    public struct Isset {
      public bool name;
    }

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


    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetTextElement_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        
        if (Name != null && __isset.name) {
          field.Name = "name";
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetTextElement_args(");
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


  [Serializable]
  public class GetTextElement_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {
    private TextElement _success;
    private ElementDoesNotExist _ea;
    private ProcessInCriticalErrorState _eb;
    private ServiceLockTimeout _ec;
    private ElementHasWrongType _ed;
    private InvalidRelativePath _ee;

    public ServiceInterface.GetTextElement_result.Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool ea;
      public bool eb;
      public bool ec;
      public bool ed;
      public bool ee;
    }

    public TextElement Success
    {
      get
      {
        return _success;
      }
      set
      {
        __isset.success = true;
        this._success = value;
      }
    }

    public ElementDoesNotExist Ea
    {
      get
      {
        return _ea;
      }
      set
      {
        __isset.ea = true;
        this._ea = value;
      }
    }

    public ProcessInCriticalErrorState Eb
    {
      get
      {
        return _eb;
      }
      set
      {
        __isset.eb = true;
        this._eb = value;
      }
    }

    public ServiceLockTimeout Ec
    {
      get
      {
        return _ec;
      }
      set
      {
        __isset.ec = true;
        this._ec = value;
      }
    }

    public ElementHasWrongType Ed
    {
      get
      {
        return _ed;
      }
      set
      {
        __isset.ed = true;
        this._ed = value;
      }
    }

    public InvalidRelativePath Ee
    {
      get
      {
        return _ee;
      }
      set
      {
        __isset.ee = true;
        this._ee = value;
      }
    }


    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Success = new TextElement();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ea = new ElementDoesNotExist();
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
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ed = new ElementHasWrongType();
                Ed.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ee = new InvalidRelativePath();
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetTextElement_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ea) {
          if (Ea != null) {
            field.Name = "Ea";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ea.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.eb) {
          if (Eb != null) {
            field.Name = "Eb";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Eb.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ec) {
          if (Ec != null) {
            field.Name = "Ec";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Ec.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ed) {
          if (Ed != null) {
            field.Name = "Ed";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Ed.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ee) {
          if (Ee != null) {
            field.Name = "Ee";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Ee.Write(oprot);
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetTextElement_result(");
      bool __first = true;
      if (Success != null && __isset.success) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Success: ");
        __sb.Append(Success== null ? "<null>" : Success.ToString());
      }
      if (Ea != null && __isset.ea) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ea: ");
        __sb.Append(Ea== null ? "<null>" : Ea.ToString());
      }
      if (Eb != null && __isset.eb) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Eb: ");
        __sb.Append(Eb== null ? "<null>" : Eb.ToString());
      }
      if (Ec != null && __isset.ec) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ec: ");
        __sb.Append(Ec== null ? "<null>" : Ec.ToString());
      }
      if (Ed != null && __isset.ed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ed: ");
        __sb.Append(Ed== null ? "<null>" : Ed.ToString());
      }
      if (Ee != null && __isset.ee) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Ee: ");
        __sb.Append(Ee== null ? "<null>" : Ee.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [Serializable]
  public class GetOvalSegment_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {
    private string _name;

    public ServiceInterface.GetOvalSegment_args.Isset __isset;
    [Serializable]
    public struct Isset {
      public bool name;
    }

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


    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetOvalSegment_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        
        if (Name != null && __isset.name) {
          field.Name = "name";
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
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetOvalSegment_args(");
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


  [Serializable]
  public partial class GetOvalSegment_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {
    private OvalSegment _success;
    private ElementDoesNotExist _ea;
    private ProcessInCriticalErrorState _eb;
    private ServiceLockTimeout _ec;
    private ElementHasWrongType _ed;
    private InvalidRelativePath _ee;

    public ServiceInterface.GetOvalSegment_result.Isset __isset;

    public OvalSegment Success
    {
      get
      {
        return _success;
      }
      set
      {
        __isset.success = true;
        this._success = value;
      }
    }

    public ElementDoesNotExist Ea
    {
      get
      {
        return _ea;
      }
      set
      {
        __isset.ea = true;
        this._ea = value;
      }
    }

    public ProcessInCriticalErrorState Eb
    {
      get
      {
        return _eb;
      }
      set
      {
        __isset.eb = true;
        this._eb = value;
      }
    }

    public ServiceLockTimeout Ec
    {
      get
      {
        return _ec;
      }
      set
      {
        __isset.ec = true;
        this._ec = value;
      }
    }

    public ElementHasWrongType Ed
    {
      get
      {
        return _ed;
      }
      set
      {
        __isset.ed = true;
        this._ed = value;
      }
    }

    public InvalidRelativePath Ee
    {
      get
      {
        return _ee;
      }
      set
      {
        __isset.ee = true;
        this._ee = value;
      }
    }


    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Success = new OvalSegment();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ea = new ElementDoesNotExist();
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
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ed = new ElementHasWrongType();
                Ed.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Ee = new InvalidRelativePath();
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetOvalSegment_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        
        if (this.__isset.success) {
          if (Success != null) {
            field.Name = "Success";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            Success.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ea) {
          if (Ea != null) {
            field.Name = "Ea";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Ea.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.eb) {
          if (Eb != null) {
            field.Name = "Eb";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Eb.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ec) {
          if (Ec != null) {
            field.Name = "Ec";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Ec.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ed) {
          if (Ed != null) {
            field.Name = "Ed";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Ed.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.ee) {
          if (Ee != null) {
            field.Name = "Ee";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Ee.Write(oprot);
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

  }

}
