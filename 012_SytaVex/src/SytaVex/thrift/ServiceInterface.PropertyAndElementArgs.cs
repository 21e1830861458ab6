using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  public partial class ServiceInterface
  {
    public partial class UnRegisterForChangedProperty_result : Thrift.Protocol.TBase
    {
        [System.Serializable]
        public struct Isset
        {
            public bool e1;
            public bool e2;
            public bool e3;
            public bool e4;
            public bool e5;
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            iprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TField field;
                iprot.ReadStructBegin();
                while (true)
                {
                    field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop)
                    {
                        break;
                    }

                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                E1 = new PropertyNotFound();
                                E1.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                E2 = new PropertyNotRegisteredForAccessNotification();
                                E2.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                E3 = new ClientNotRegisteredForPropertyAccessNotification();
                                E3.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 4:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                E4 = new ProcessInCriticalErrorState();
                                E4.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 5:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                E5 = new ServiceLockTimeout();
                                E5.Read(iprot);
                            }
                            else
                            {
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

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            oprot.IncrementRecursionDepth();
            try
            {
                var struc = new Thrift.Protocol.TStruct("UnRegisterForChangedProperty_result");
                oprot.WriteStructBegin(struc);

                var field = new Thrift.Protocol.TField();

                if (this.__isset.e1)
                {
                    if (E1 != null)
                    {
                        field.Name = "E1";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        E1.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.e2)
                {
                    if (E2 != null)
                    {
                        field.Name = "E2";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        E2.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.e3)
                {
                    if (E3 != null)
                    {
                        field.Name = "E3";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 3;
                        oprot.WriteFieldBegin(field);
                        E3.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.e4)
                {
                    if (E4 != null)
                    {
                        field.Name = "E4";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 4;
                        oprot.WriteFieldBegin(field);
                        E4.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.e5)
                {
                    if (E5 != null)
                    {
                        field.Name = "E5";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 5;
                        oprot.WriteFieldBegin(field);
                        E5.Write(oprot);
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

        public override string ToString()
        {
            var __sb = new System.Text.StringBuilder("UnRegisterForChangedProperty_result(");
            bool __first = true;
            if (E1 != null && __isset.e1)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("E1: ");
                __sb.Append(E1== null ? "<null>" : E1.ToString());
            }
            if (E2 != null && __isset.e2)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("E2: ");
                __sb.Append(E2== null ? "<null>" : E2.ToString());
            }
            if (E3 != null && __isset.e3)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("E3: ");
                __sb.Append(E3== null ? "<null>" : E3.ToString());
            }
            if (E4 != null && __isset.e4)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("E4: ");
                __sb.Append(E4== null ? "<null>" : E4.ToString());
            }
            if (E5 != null && __isset.e5)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("E5: ");
                __sb.Append(E5== null ? "<null>" : E5.ToString());
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }

    [System.Serializable]
    public partial class ConnectClientEventChannel_args : Thrift.Protocol.TBase
    {
        private int _portAtClient;

        public ServiceInterface.ConnectClientEventChannel_args.Isset __isset;

        public int PortAtClient
        {
            get
            {
                return _portAtClient;
            }
            set
            {
                __isset.portAtClient = true;
                this._portAtClient = value;
            }
        }

        [System.Serializable]
        public struct Isset
        {
            public bool portAtClient;
        }

        public ConnectClientEventChannel_args()
        {
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            iprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TField field;
                iprot.ReadStructBegin();
                while (true)
                {
                    field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop)
                    { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.I32)
                            {
                                PortAtClient = iprot.ReadI32();
                            }
                            else
                            {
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

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            oprot.IncrementRecursionDepth();
            try
            {
                var struc = new Thrift.Protocol.TStruct("ConnectClientEventChannel_args");
                oprot.WriteStructBegin(struc);

                var field = new Thrift.Protocol.TField();
                if (__isset.portAtClient)
                {
                    field.Name = "PortAtClient";
                    field.Type = Thrift.Protocol.TType.I32;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    oprot.WriteI32(PortAtClient);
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

        public override string ToString()
        {
            var __sb = new System.Text.StringBuilder("ConnectClientEventChannel_args(");
            bool __first = true;
            if (__isset.portAtClient)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("PortAtClient: ");
                __sb.Append(PortAtClient);
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }

    [System.Serializable]
    public partial class ConnectClientEventChannel_result : Thrift.Protocol.TBase
    {
        private ProcessInCriticalErrorState _e1;
        private ServiceLockTimeout _e2;

        public ServiceInterface.ConnectClientEventChannel_result.Isset __isset;

        public ProcessInCriticalErrorState E1
        {
            get
            {
                return _e1;
            }
            set
            {
                __isset.e1 = true;
                this._e1 = value;
            }
        }

        public ServiceLockTimeout E2
        {
            get
            {
                return _e2;
            }
            set
            {
                __isset.e2 = true;
                this._e2 = value;
            }
        }

        [System.Serializable]
        public struct Isset
        {
            public bool e1;
            public bool e2;
        }

        public ConnectClientEventChannel_result()
        {
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            iprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TField field;
                iprot.ReadStructBegin();
                while (true)
                {
                    field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop)
                    { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                E1 = new ProcessInCriticalErrorState();
                                E1.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                E2 = new ServiceLockTimeout();
                                E2.Read(iprot);
                            }
                            else
                            {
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

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            oprot.IncrementRecursionDepth();
            try
            {
                var struc = new Thrift.Protocol.TStruct("ConnectClientEventChannel_result");
                oprot.WriteStructBegin(struc);

                var field = new Thrift.Protocol.TField();

                if (this.__isset.e1)
                {
                    if (E1 != null)
                    {
                        field.Name = "E1";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        E1.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                }
                else if (this.__isset.e2)
                {
                    if (E2 != null)
                    {
                        field.Name = "E2";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        E2.Write(oprot);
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

        public override string ToString()
        {
            var __sb = new System.Text.StringBuilder("ConnectClientEventChannel_result(");
            bool __first = true;
            if (E1 != null && __isset.e1)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("E1: ");
                __sb.Append(E1== null ? "<null>" : E1.ToString());
            }
            if (E2 != null && __isset.e2)
            {
                if(!__first) { __sb.Append(", "); }
                __first = false;
                __sb.Append("E2: ");
                __sb.Append(E2== null ? "<null>" : E2.ToString());
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }

    [System.Serializable]
    public partial class DisconnectClientEventChannel_args : Thrift.Protocol.TBase
    {

        public DisconnectClientEventChannel_args()
        {
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            iprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TField field;
                iprot.ReadStructBegin();
                while (true)
                {
                    field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop)
                    { 
                        break;
                    }
                    switch (field.ID)
                    {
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
                var struc = new Thrift.Protocol.TStruct("DisconnectClientEventChannel_args");
                oprot.WriteStructBegin(struc);
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
            }
            finally
            {
                oprot.DecrementRecursionDepth();
            }
        }

        public override string ToString() {
            var __sb = new System.Text.StringBuilder("DisconnectClientEventChannel_args(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

    [System.Serializable]
    public partial class DisconnectClientEventChannel_result : Thrift.Protocol.TBase
    {
        private ProcessInCriticalErrorState _e1;
        private ServiceLockTimeout _e2;

        public ServiceInterface.DisconnectClientEventChannel_result.Isset __isset;

        public ProcessInCriticalErrorState E1
        {
            get
            {
                return _e1;
            }
            set
            {
                __isset.e1 = true;
                this._e1 = value;
            }
        }

        public ServiceLockTimeout E2
        {
            get
            {
                return _e2;
            }
            set
            {
                __isset.e2 = true;
                this._e2 = value;
            }
        }

        [System.Serializable]
        public struct Isset
        {
            public bool e1;
            public bool e2;
        }

        public DisconnectClientEventChannel_result()
        {
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            iprot.IncrementRecursionDepth();
            try
            {
                Thrift.Protocol.TField field;
                iprot.ReadStructBegin();
                while (true)
                {
                    field = iprot.ReadFieldBegin();
                    if (field.Type == Thrift.Protocol.TType.Stop)
                    { 
                        break;
                    }
                    switch (field.ID)
                    {
                        case 1:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                E1 = new ProcessInCriticalErrorState();
                                E1.Read(iprot);
                            }
                            else
                            {
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.Struct)
                            {
                                E2 = new ServiceLockTimeout();
                                E2.Read(iprot);
                            }
                            else
                            {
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

  public partial class GetCircleSegment_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {
    [Serializable]
    public struct Isset {
      public bool success;
      public bool e1;
      public bool e2;
      public bool e3;
      public bool e4;
      public bool e5;
    }

    public ElementHasWrongType E4
    {
      get
      {
        return _e4;
      }
      set
      {
        __isset.e4 = true;
        this._e4 = value;
      }
    }

    public InvalidRelativePath E5
    {
      get
      {
        return _e5;
      }
      set
      {
        __isset.e5 = true;
        this._e5 = value;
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
                E1 = new ElementDoesNotExist();
                E1.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E2 = new ProcessInCriticalErrorState();
                E2.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E3 = new ServiceLockTimeout();
                E3.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E4 = new ElementHasWrongType();
                E4.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E5 = new InvalidRelativePath();
                E5.Read(iprot);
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
        } else if (this.__isset.e1) {
          if (E1 != null) {
            field.Name = "E1";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            E1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e2) {
          if (E2 != null) {
            field.Name = "E2";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            E2.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e3) {
          if (E3 != null) {
            field.Name = "E3";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            E3.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e4) {
          if (E4 != null) {
            field.Name = "E4";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            E4.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e5) {
          if (E5 != null) {
            field.Name = "E5";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            E5.Write(oprot);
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
      if (E1 != null && __isset.e1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E1: ");
        __sb.Append(E1== null ? "<null>" : E1.ToString());
      }
      if (E2 != null && __isset.e2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E2: ");
        __sb.Append(E2== null ? "<null>" : E2.ToString());
      }
      if (E3 != null && __isset.e3) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E3: ");
        __sb.Append(E3== null ? "<null>" : E3.ToString());
      }
      if (E4 != null && __isset.e4) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E4: ");
        __sb.Append(E4== null ? "<null>" : E4.ToString());
      }
      if (E5 != null && __isset.e5) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E5: ");
        __sb.Append(E5== null ? "<null>" : E5.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [Serializable]
  public partial class GetTextElement_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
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
  public partial class GetTextElement_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {
    private TextElement _success;
    private ElementDoesNotExist _e1;
    private ProcessInCriticalErrorState _e2;
    private ServiceLockTimeout _e3;
    private ElementHasWrongType _e4;
    private InvalidRelativePath _e5;

    public ServiceInterface.GetTextElement_result.Isset __isset;
    [Serializable]
    public struct Isset {
      public bool success;
      public bool e1;
      public bool e2;
      public bool e3;
      public bool e4;
      public bool e5;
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

    public ElementDoesNotExist E1
    {
      get
      {
        return _e1;
      }
      set
      {
        __isset.e1 = true;
        this._e1 = value;
      }
    }

    public ProcessInCriticalErrorState E2
    {
      get
      {
        return _e2;
      }
      set
      {
        __isset.e2 = true;
        this._e2 = value;
      }
    }

    public ServiceLockTimeout E3
    {
      get
      {
        return _e3;
      }
      set
      {
        __isset.e3 = true;
        this._e3 = value;
      }
    }

    public ElementHasWrongType E4
    {
      get
      {
        return _e4;
      }
      set
      {
        __isset.e4 = true;
        this._e4 = value;
      }
    }

    public InvalidRelativePath E5
    {
      get
      {
        return _e5;
      }
      set
      {
        __isset.e5 = true;
        this._e5 = value;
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
                E1 = new ElementDoesNotExist();
                E1.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E2 = new ProcessInCriticalErrorState();
                E2.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E3 = new ServiceLockTimeout();
                E3.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E4 = new ElementHasWrongType();
                E4.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E5 = new InvalidRelativePath();
                E5.Read(iprot);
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
        } else if (this.__isset.e1) {
          if (E1 != null) {
            field.Name = "E1";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            E1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e2) {
          if (E2 != null) {
            field.Name = "E2";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            E2.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e3) {
          if (E3 != null) {
            field.Name = "E3";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            E3.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e4) {
          if (E4 != null) {
            field.Name = "E4";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            E4.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e5) {
          if (E5 != null) {
            field.Name = "E5";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            E5.Write(oprot);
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
      if (E1 != null && __isset.e1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E1: ");
        __sb.Append(E1== null ? "<null>" : E1.ToString());
      }
      if (E2 != null && __isset.e2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E2: ");
        __sb.Append(E2== null ? "<null>" : E2.ToString());
      }
      if (E3 != null && __isset.e3) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E3: ");
        __sb.Append(E3== null ? "<null>" : E3.ToString());
      }
      if (E4 != null && __isset.e4) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E4: ");
        __sb.Append(E4== null ? "<null>" : E4.ToString());
      }
      if (E5 != null && __isset.e5) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E5: ");
        __sb.Append(E5== null ? "<null>" : E5.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [Serializable]
  public partial class GetOvalSegment_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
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
    private ElementDoesNotExist _e1;
    private ProcessInCriticalErrorState _e2;
    private ServiceLockTimeout _e3;
    private ElementHasWrongType _e4;
    private InvalidRelativePath _e5;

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

    public ElementDoesNotExist E1
    {
      get
      {
        return _e1;
      }
      set
      {
        __isset.e1 = true;
        this._e1 = value;
      }
    }

    public ProcessInCriticalErrorState E2
    {
      get
      {
        return _e2;
      }
      set
      {
        __isset.e2 = true;
        this._e2 = value;
      }
    }

    public ServiceLockTimeout E3
    {
      get
      {
        return _e3;
      }
      set
      {
        __isset.e3 = true;
        this._e3 = value;
      }
    }

    public ElementHasWrongType E4
    {
      get
      {
        return _e4;
      }
      set
      {
        __isset.e4 = true;
        this._e4 = value;
      }
    }

    public InvalidRelativePath E5
    {
      get
      {
        return _e5;
      }
      set
      {
        __isset.e5 = true;
        this._e5 = value;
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
                E1 = new ElementDoesNotExist();
                E1.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E2 = new ProcessInCriticalErrorState();
                E2.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E3 = new ServiceLockTimeout();
                E3.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E4 = new ElementHasWrongType();
                E4.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E5 = new InvalidRelativePath();
                E5.Read(iprot);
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
        } else if (this.__isset.e1) {
          if (E1 != null) {
            field.Name = "E1";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            E1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e2) {
          if (E2 != null) {
            field.Name = "E2";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            E2.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e3) {
          if (E3 != null) {
            field.Name = "E3";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            E3.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e4) {
          if (E4 != null) {
            field.Name = "E4";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            E4.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (this.__isset.e5) {
          if (E5 != null) {
            field.Name = "E5";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            E5.Write(oprot);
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

    [System.Serializable]
    public partial class SetClipGroup_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
    {
        private ClipGroup _group;

        public ClipGroup Group
        {
            get
            {
                return _group;
            }
            set
            {
                __isset.group = true;
                this._group = value;
            }
        }

        public Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool group;
        }

        public SetClipGroup_args() {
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
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                Group = new ClipGroup();
                                Group.Read(iprot);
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
                var struc = new Thrift.Protocol.TStruct("SetClipGroup_args");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
                if (Group != null && __isset.group) {
                    field.Name = "group";
                    field.Type = Thrift.Protocol.TType.Struct;
                    field.ID = 1;
                    oprot.WriteFieldBegin(field);
                    Group.Write(oprot);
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
            var __sb__ = new System.Text.StringBuilder("SetClipGroup_args(");
            var __first__ = true;
            if (Group != null && __isset.group)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Group: ");
                __sb__.Append(Group== null ? "<null>" : Group.ToString());
            }
            __sb__.Append(")");
            return __sb__.ToString();
        }
    }

    [System.Serializable]
    public partial class SetClipGroup_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
    {
        private ProcessInCriticalErrorState _e1;
        private ServiceLockTimeout _e2;
        private InvalidRelativePath _e3;
        private ElementHasWrongType _e4;

        public ProcessInCriticalErrorState E1
        {
            get
            {
                return _e1;
            }
            set
            {
                __isset.e1 = true;
                this._e1 = value;
            }
        }

        public ServiceLockTimeout E2
        {
            get
            {
                return _e2;
            }
            set
            {
                __isset.e2 = true;
                this._e2 = value;
            }
        }

        public InvalidRelativePath E3
        {
            get
            {
                return _e3;
            }
            set
            {
                __isset.e3 = true;
                this._e3 = value;
            }
        }

        public ElementHasWrongType E4
        {
            get
            {
                return _e4;
            }
            set
            {
                __isset.e4 = true;
                this._e4 = value;
            }
        }

        public Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool e1;
            public bool e2;
            public bool e3;
            public bool e4;
        }

        public SetClipGroup_result() {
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
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                E1 = new ProcessInCriticalErrorState();
                                E1.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 2:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                E2 = new ServiceLockTimeout();
                                E2.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 3:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                E3 = new InvalidRelativePath();
                                E3.Read(iprot);
                            } else { 
                                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                            }
                            break;
                        case 4:
                            if (field.Type == Thrift.Protocol.TType.Struct) {
                                E4 = new ElementHasWrongType();
                                E4.Read(iprot);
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
                var struc = new Thrift.Protocol.TStruct("SetClipGroup_result");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
                if (this.__isset.e1) {
                    if (E1 != null) {
                        field.Name = "E1";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 1;
                        oprot.WriteFieldBegin(field);
                        E1.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                } else if (this.__isset.e2) {
                    if (E2 != null) {
                        field.Name = "E2";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 2;
                        oprot.WriteFieldBegin(field);
                        E2.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                } else if (this.__isset.e3) {
                    if (E3 != null) {
                        field.Name = "E3";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 3;
                        oprot.WriteFieldBegin(field);
                        E3.Write(oprot);
                        oprot.WriteFieldEnd();
                    }
                } else if (this.__isset.e4) {
                    if (E4 != null) {
                        field.Name = "E4";
                        field.Type = Thrift.Protocol.TType.Struct;
                        field.ID = 4;
                        oprot.WriteFieldBegin(field);
                        E4.Write(oprot);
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
            var __sb__ = new System.Text.StringBuilder("SetClipGroup_result(");
            var __first__ = true;
            if ((object)E1 != default(ProcessInCriticalErrorState) && __isset.e1)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("E1: ");
                __sb__.Append((object)E1== null ? "<null>" : E1.ToString());
            }
            if ((object)E2 != default(ServiceLockTimeout) && __isset.e2)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("E2: ");
                __sb__.Append((object)E2== null ? "<null>" : E2.ToString());
            }
            if ((object)E3 != default(InvalidRelativePath) && __isset.e3)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("E3: ");
                __sb__.Append((object)E3== null ? "<null>" : E3.ToString());
            }
            if ((object)E4 != default(ElementHasWrongType) && __isset.e4)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("E4: ");
                __sb__.Append((object)E4== null ? "<null>" : E4.ToString());
            }
            __sb__.Append(")");
            return __sb__.ToString();
        }
    }

    [System.Serializable]
    public partial class GetClipRect_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
    {
        private string _name;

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

        public Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool name;
        }

        public GetClipRect_args() {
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
                var struc = new Thrift.Protocol.TStruct("GetClipRect_args");
                oprot.WriteStructBegin(struc);
                var field = new Thrift.Protocol.TField();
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
            var __sb__ = new System.Text.StringBuilder("GetClipRect_args(");
            var __first__ = true;
            if (Name != null && __isset.name)
            {
                if (!__first__) { __sb__.Append(", "); }
                __first__ = false;
                __sb__.Append("Name: ");
                __sb__.Append(Name);
            }
            __sb__.Append(")");
            return __sb__.ToString();
        }
    }

    [System.Serializable]
    public partial class GetClipRect_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
    {
        private ClipRect _success;
        private ElementDoesNotExist _e1;
        private ProcessInCriticalErrorState _e2;
        private ServiceLockTimeout _e3;
        private ElementHasWrongType _e4;
        private InvalidRelativePath _e5;

        public ClipRect Success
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

        public ElementDoesNotExist E1
        {
            get
            {
                return _e1;
            }
            set
            {
                __isset.e1 = true;
                this._e1 = value;
            }
        }

        public ProcessInCriticalErrorState E2
        {
            get
            {
                return _e2;
            }
            set
            {
                __isset.e2 = true;
                this._e2 = value;
            }
        }

        public ServiceLockTimeout E3
        {
            get
            {
                return _e3;
            }
            set
            {
                __isset.e3 = true;
                this._e3 = value;
            }
        }

        public ElementHasWrongType E4
        {
            get
            {
                return _e4;
            }
            set
            {
                __isset.e4 = true;
                this._e4 = value;
            }
        }

        public InvalidRelativePath E5
        {
            get
            {
                return _e5;
            }
            set
            {
                __isset.e5 = true;
                this._e5 = value;
            }
        }

        public Isset __isset;
        [System.Serializable]
        public struct Isset
        {
            public bool success;
            public bool e1;
            public bool e2;
            public bool e3;
            public bool e4;
            public bool e5;
        }

        public GetClipRect_result() {
        }
    }

  public partial class RemoteControlSetProjectorIdxForSerial_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    [System.Serializable]
    public struct Isset {
      public bool e1;
      public bool e2;
      public bool e3;
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("");
      bool __first = true;
      if(E1 != null && __isset.e1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E1: ");
        __sb.Append(E1== null ? "<null>" : E1.ToString());
      }
      if(E2 != null && __isset.e2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E2: ");
        __sb.Append(E2== null ? "<null>" : E2.ToString());
      }
      if(E3 != null && __isset.e3) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E3: ");
        __sb.Append(E3== null ? "<null>" : E3.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [System.Serializable]
  public partial class triggerReflectionStateChanged_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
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
  public partial class triggerReflectionStateChanged_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    [System.Serializable]
    public struct Isset {
      public bool e1;
      public bool e2;
    }

    private ProcessInCriticalErrorState _e1;
    private ServiceLockTimeout _e2;

    public ProcessInCriticalErrorState E1 {
      get {
        return _e1;
      }
      set {
        __isset.e1 = true;
        this._e1 = value;
      }
    }

    public ServiceLockTimeout E2 {
      get {
        return _e2;
      }
      set {
        __isset.e2 = true;
        this._e2 = value;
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
                E1 = new ProcessInCriticalErrorState();
                E1.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E2 = new ServiceLockTimeout();
                E2.Read(iprot);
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
        if (__isset.e1) {
          if(E1 != null) {
            field.Name = "E1";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            E1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.e2) {
          if(E2 != null) {
            field.Name = "E2";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            E2.Write(oprot);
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
      if(E1 != null && __isset.e1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E1: ");
        __sb.Append(E1== null ? "<null>" : E1.ToString());
      }
      if(E2 != null && __isset.e2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E2: ");
        __sb.Append(E2== null ? "<null>" : E2.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [System.Serializable]
  public partial class GetProperty_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {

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
  public partial class GetProperty_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
    [System.Serializable]
    public struct Isset {
      public bool success;
      public bool e1;
      public bool e2;
      public bool e3;
    }

    private string _success;
    private PropertyNotFound _e1;
    private ProcessInCriticalErrorState _e2;
    private ServiceLockTimeout _e3;

    public string Success {
      get {
        return _success;
      }
      set {
        __isset.success = true;
        this._success = value;
      }
    }

    public PropertyNotFound E1 {
      get {
        return _e1;
      }
      set {
        __isset.e1 = true;
        this._e1 = value;
      }
    }

    public ProcessInCriticalErrorState E2 {
      get {
        return _e2;
      }
      set {
        __isset.e2 = true;
        this._e2 = value;
      }
    }

    public ServiceLockTimeout E3 {
      get {
        return _e3;
      }
      set {
        __isset.e3 = true;
        this._e3 = value;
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
                E1 = new PropertyNotFound();
                E1.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E2 = new ProcessInCriticalErrorState();
                E2.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E3 = new ServiceLockTimeout();
                E3.Read(iprot);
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
        } else if (__isset.e1) {
          if(E1 != null) {
            field.Name = "E1";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            E1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.e2) {
          if(E2 != null) {
            field.Name = "E2";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            E2.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.e3) {
          if(E3 != null) {
            field.Name = "E3";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            E3.Write(oprot);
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
      if(E1 != null && __isset.e1) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E1: ");
        __sb.Append(E1== null ? "<null>" : E1.ToString());
      }
      if(E2 != null && __isset.e2) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E2: ");
        __sb.Append(E2== null ? "<null>" : E2.ToString());
      }
      if(E3 != null && __isset.e3) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("E3: ");
        __sb.Append(E3== null ? "<null>" : E3.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  [System.Serializable]
  public partial class SetProperty_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {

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
      public bool e1;
      public bool e2;
      public bool e3;
      public bool e4;
      public bool e5;
    }

    private PropertyNotFound _e1;
    private PropertyChangeFailed _e2;
    private PropertySetError _e3;
    private ProcessInCriticalErrorState _e4;
    private ServiceLockTimeout _e5;

    public PropertyNotFound E1 {
      get {
        return _e1;
      }
      set {
        __isset.e1 = true;
        this._e1 = value;
      }
    }

    public PropertyChangeFailed E2 {
      get {
        return _e2;
      }
      set {
        __isset.e2 = true;
        this._e2 = value;
      }
    }

    public PropertySetError E3 {
      get {
        return _e3;
      }
      set {
        __isset.e3 = true;
        this._e3 = value;
      }
    }

    public ProcessInCriticalErrorState E4 {
      get {
        return _e4;
      }
      set {
        __isset.e4 = true;
        this._e4 = value;
      }
    }

    public ServiceLockTimeout E5 {
      get {
        return _e5;
      }
      set {
        __isset.e5 = true;
        this._e5 = value;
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
                E1 = new PropertyNotFound();
                E1.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E2 = new PropertyChangeFailed();
                E2.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E3 = new PropertySetError();
                E3.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E4 = new ProcessInCriticalErrorState();
                E4.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                E5 = new ServiceLockTimeout();
                E5.Read(iprot);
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

  [Serializable]
  public partial class ApplyTransformation_result : TBase {
    private ElementDoesNotExist _e1;
    private ProcessInCriticalErrorState _e2;
    private ServiceLockTimeout _e3;
    private ElementHasWrongType _e4;
    private InvalidRelativePath _e5;

    public ElementDoesNotExist E1 {
      get {
        return _e1;
      }
      set {
        __isset.e1 = true;
        this._e1 = value;
      }
    }

    public ProcessInCriticalErrorState E2 {
      get {
        return _e2;
      }
      set {
        __isset.e2 = true;
        this._e2 = value;
      }
    }

    public ServiceLockTimeout E3 {
      get {
        return _e3;
      }
      set {
        __isset.e3 = true;
        this._e3 = value;
      }
    }

    public ElementHasWrongType E4 {
      get {
        return _e4;
      }
      set {
        __isset.e4 = true;
        this._e4 = value;
      }
    }

    public InvalidRelativePath E5 {
      get {
        return _e5;
      }
      set {
        __isset.e5 = true;
        this._e5 = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool e1;
      public bool e2;
      public bool e3;
      public bool e4;
      public bool e5;
    }

    public ApplyTransformation_result() {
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
              if (field.Type == TType.Struct) {
                E1 = new ElementDoesNotExist();
                E1.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Struct) {
                E2 = new ProcessInCriticalErrorState();
                E2.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                E3 = new ServiceLockTimeout();
                E3.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                E4 = new ElementHasWrongType();
                E4.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                E5 = new InvalidRelativePath();
                E5.Read(iprot);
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
        var struc = new TStruct( EbEkN.jqj("掛媬ꫵ蛦쏥媆畇", 252)
);
        oprot.WriteStructBegin(struc);
        var field = new TField();

        if (__isset.e1) {
          if (E1 != null) {
            field.Name = EbEkN.jqj("崶⨄Ꚏ奞䏡", 248)
;
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            E1.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.e2) {
          if (E2 != null) {
            field.Name = EbEkN.jqj("崶⨂ꚱ奭䏶", 251)
;
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            E2.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.e3) {
          if (E3 != null) {
            field.Name = EbEkN.jqj("崶⨈Ꚕ奛䏣", 249)
;
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            E3.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.e4) {
          if (E4 != null) {
            field.Name = EbEkN.jqj("崶⨇ꚕ奣䏶", 250)
;
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            E4.Write(oprot);
            oprot.WriteFieldEnd();
          }
        } else if (__isset.e5) {
          if (E5 != null) {
            field.Name = EbEkN.jqj("崶⨛ꛔ奥䏡ප༝竷", 212)
;
            field.Type = TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            E5.Write(oprot);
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
      var __sb = new StringBuilder( EbEkN.jqj("崐⨂ꛍ奛䏷⾵Ø・稫픓䏅콆劊⇶蜐Ǝ࿋葞턋➡׽煹㲫炆꜍Ɜ棂", 106)
);
      bool __first = true;
      if (E1 != null && __isset.e1) {
        if(!__first) { __sb.Append( EbEkN.jqj("柲勔", 142)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("止ḟ겕爴牡", 64)
); __sb.Append(E1== null ? EbEkN.jqj("摈ₙ❓", 56)
 : E1.ToString());
      }
      if (E2 != null && __isset.e2) {
        if(!__first) { __sb.Append( EbEkN.jqj("柲勔", 142)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("止ḟ겅爨牮⍹ड᥂Ｏ䶶ツ䓄❐笙ҿ윱霻⥵浛ﲒ聽랺壇", 8)
); __sb.Append(E2== null ? EbEkN.jqj("摈ₙ❓", 56)
 : E2.ToString());
      }
      if (E3 != null && __isset.e3) {
        if(!__first) { __sb.Append( EbEkN.jqj("柲勔", 142)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("止ḟ겡爺牯⍤ढ़ཎ", 63)
); __sb.Append(E3== null ? EbEkN.jqj("摈ₙ❓", 56)
 : E3.ToString());
      }
      if (E4 != null && __isset.e4) {
        if(!__first) { __sb.Append( EbEkN.jqj("柲勔", 142)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("止ḟ겡爼牡ⅰ١६༞ꞕ詡", 57)
); __sb.Append(E4== null ? EbEkN.jqj("摈ₙ❓", 56)
 : E4.ToString());
      }
      if (E5 != null && __isset.e5) {
        if(!__first) { __sb.Append( EbEkN.jqj("柲勔", 142)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("止ḟ겑爭牰⍾ॵ༣ꙕ誡", 63)
); __sb.Append(E5== null ? EbEkN.jqj("摈ₙ❓", 56)
 : E5.ToString());
      }
      __sb.Append( EbEkN.jqj("崿⨄ꛙ奞䏢⾵ƢΤ稣픍䏷콇劃⇶蜉Ǐ࿉葜ષ៎࿀", 109)
);
      return __sb.ToString();
    }

  }

  }
}
