#pragma warning disable 1591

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

    public partial class setRefSensorPGARef_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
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
          TStruct struc = new TStruct("setRefSensorPGARef_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setRefSensorPGARef_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setRefSensorActiveDiodes_args : TBase
    {
      private string _identification;
      private short _activeDiodes;

      public string Identification
      {
        get
        {
          return _identification;
        }
        set
        {
          __isset.identification = true;
          this._identification = value;
        }
      }

      public short ActiveDiodes
      {
        get
        {
          return _activeDiodes;
        }
        set
        {
          __isset.activeDiodes = true;
          this._activeDiodes = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool identification;
        public bool activeDiodes;
      }

      public setRefSensorActiveDiodes_args()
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
                  Identification = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.I16) {
                  ActiveDiodes = iprot.ReadI16();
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
          TStruct struc = new TStruct("setRefSensorActiveDiodes_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Identification != null && __isset.identification) {
            field.Name = "identification";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Identification);
            oprot.WriteFieldEnd();
          }
          if (__isset.activeDiodes) {
            field.Name = "activeDiodes";
            field.Type = TType.I16;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(ActiveDiodes);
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
        StringBuilder __sb = new StringBuilder("setRefSensorActiveDiodes_args(");
        bool __first = true;
        if (Identification != null && __isset.identification) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Identification: ");
          __sb.Append(Identification);
        }
        if (__isset.activeDiodes) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ActiveDiodes: ");
          __sb.Append(ActiveDiodes);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setRefSensorActiveDiodes_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public setRefSensorActiveDiodes_result()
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
          TStruct struc = new TStruct("setRefSensorActiveDiodes_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setRefSensorActiveDiodes_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getRMSADCValue_args : TBase
    {
      private string _identification;

      public string Identification
      {
        get
        {
          return _identification;
        }
        set
        {
          __isset.identification = true;
          this._identification = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool identification;
      }

      public getRMSADCValue_args()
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
                  Identification = iprot.ReadString();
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
          TStruct struc = new TStruct("getRMSADCValue_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Identification != null && __isset.identification) {
            field.Name = "identification";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Identification);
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
        StringBuilder __sb = new StringBuilder("getRMSADCValue_args(");
        bool __first = true;
        if (Identification != null && __isset.identification) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Identification: ");
          __sb.Append(Identification);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getRMSADCValue_result : TBase
    {
      private short _success;

      public short Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getRMSADCValue_result()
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
              case 0:
                if (field.Type == TType.I16) {
                  Success = iprot.ReadI16();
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
          TStruct struc = new TStruct("getRMSADCValue_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = TType.I16;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Success);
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
        StringBuilder __sb = new StringBuilder("getRMSADCValue_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getProjectorInfo_args : TBase
    {
      private string _projector;

      public string Projector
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool projector;
      }

      public getProjectorInfo_args()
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
                  Projector = iprot.ReadString();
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
          TStruct struc = new TStruct("getProjectorInfo_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Projector != null && __isset.projector) {
            field.Name = "projector";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Projector);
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
        StringBuilder __sb = new StringBuilder("getProjectorInfo_args(");
        bool __first = true;
        if (Projector != null && __isset.projector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Projector: ");
          __sb.Append(Projector);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getProjectorInfo_result : TBase
    {
      private ProjectorInfo _success;

      public ProjectorInfo Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getProjectorInfo_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new ProjectorInfo();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getProjectorInfo_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getProjectorInfo_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class removeProjector_args : TBase
    {
      private string _projector;

      public string Projector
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool projector;
      }

      public removeProjector_args()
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
                  Projector = iprot.ReadString();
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
          TStruct struc = new TStruct("removeProjector_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Projector != null && __isset.projector) {
            field.Name = "projector";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Projector);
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
        StringBuilder __sb = new StringBuilder("removeProjector_args(");
        bool __first = true;
        if (Projector != null && __isset.projector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Projector: ");
          __sb.Append(Projector);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class removeProjector_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public removeProjector_result()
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
          TStruct struc = new TStruct("removeProjector_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("removeProjector_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class replaceProjector_args : TBase
    {
      private string _oldProjector;
      private string _newProjector;

      public string OldProjector
      {
        get
        {
          return _oldProjector;
        }
        set
        {
          __isset.oldProjector = true;
          this._oldProjector = value;
        }
      }

      public string NewProjector
      {
        get
        {
          return _newProjector;
        }
        set
        {
          __isset.newProjector = true;
          this._newProjector = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool oldProjector;
        public bool newProjector;
      }

      public replaceProjector_args()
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
                  OldProjector = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  NewProjector = iprot.ReadString();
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
          TStruct struc = new TStruct("replaceProjector_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (OldProjector != null && __isset.oldProjector) {
            field.Name = "oldProjector";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(OldProjector);
            oprot.WriteFieldEnd();
          }
          if (NewProjector != null && __isset.newProjector) {
            field.Name = "newProjector";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(NewProjector);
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
        StringBuilder __sb = new StringBuilder("replaceProjector_args(");
        bool __first = true;
        if (OldProjector != null && __isset.oldProjector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("OldProjector: ");
          __sb.Append(OldProjector);
        }
        if (NewProjector != null && __isset.newProjector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("NewProjector: ");
          __sb.Append(NewProjector);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class replaceProjector_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public replaceProjector_result()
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
          TStruct struc = new TStruct("replaceProjector_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("replaceProjector_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class ReadConfig_args : TBase
    {
      private string _filename;

      public string Filename
      {
        get
        {
          return _filename;
        }
        set
        {
          __isset.filename = true;
          this._filename = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool filename;
      }

      public ReadConfig_args()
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
                  Filename = iprot.ReadString();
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
          TStruct struc = new TStruct("ReadConfig_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Filename != null && __isset.filename) {
            field.Name = "filename";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Filename);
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
        StringBuilder __sb = new StringBuilder("ReadConfig_args(");
        bool __first = true;
        if (Filename != null && __isset.filename) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Filename: ");
          __sb.Append(Filename);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class ReadConfig_result : TBase
    {
      private CantReadFile _e1;
      private PropertySetError _e2;
      private ProcessInCriticalErrorState _e3;
      private ServiceLockTimeout _e4;

      public CantReadFile E1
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

      public PropertySetError E2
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

      public ProcessInCriticalErrorState E3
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

      public ServiceLockTimeout E4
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public ReadConfig_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new CantReadFile();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new PropertySetError();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ProcessInCriticalErrorState();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ServiceLockTimeout();
                  E4.Read(iprot);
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
          TStruct struc = new TStruct("ReadConfig_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("ReadConfig_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class WriteConfig_args : TBase
    {
      private string _filename;

      public string Filename
      {
        get
        {
          return _filename;
        }
        set
        {
          __isset.filename = true;
          this._filename = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool filename;
      }

      public WriteConfig_args()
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
                  Filename = iprot.ReadString();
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
          TStruct struc = new TStruct("WriteConfig_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Filename != null && __isset.filename) {
            field.Name = "filename";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Filename);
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
        StringBuilder __sb = new StringBuilder("WriteConfig_args(");
        bool __first = true;
        if (Filename != null && __isset.filename) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Filename: ");
          __sb.Append(Filename);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class WriteConfig_result : TBase
    {
      private PropertyReadError _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public PropertyReadError E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public WriteConfig_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new PropertyReadError();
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
          TStruct struc = new TStruct("WriteConfig_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("WriteConfig_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class ResetConfig_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public ResetConfig_args()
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
          TStruct struc = new TStruct("ResetConfig_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("ResetConfig_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class ResetConfig_result : TBase
    {
      private ProcessInCriticalErrorState _e1;
      private ServiceLockTimeout _e2;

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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
      }

      public ResetConfig_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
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
          TStruct struc = new TStruct("ResetConfig_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("ResetConfig_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetCoordinatesystemList_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public GetCoordinatesystemList_args()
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
          TStruct struc = new TStruct("GetCoordinatesystemList_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetCoordinatesystemList_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetCoordinatesystemList_result : TBase
    {
      private List<string> _success;
      private ProcessInCriticalErrorState _e1;
      private ServiceLockTimeout _e2;

      public List<string> Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
      }

      public GetCoordinatesystemList_result()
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
              case 0:
                if (field.Type == TType.List) {
                  {
                    Success = new List<string>();
                    TList _list1 = iprot.ReadListBegin();
                    for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                    {
                      string _elem3;
                      _elem3 = iprot.ReadString();
                      Success.Add(_elem3);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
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
          TStruct struc = new TStruct("GetCoordinatesystemList_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                oprot.WriteListBegin(new TList(TType.String, Success.Count));
                foreach (string _iter4 in Success)
                {
                  oprot.WriteString(_iter4);
                }
                oprot.WriteListEnd();
              }
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("GetCoordinatesystemList_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RenameCoordinatesystem_args : TBase
    {
      private string _oldname;
      private string _newname;

      public string Oldname
      {
        get
        {
          return _oldname;
        }
        set
        {
          __isset.oldname = true;
          this._oldname = value;
        }
      }

      public string Newname
      {
        get
        {
          return _newname;
        }
        set
        {
          __isset.newname = true;
          this._newname = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool oldname;
        public bool newname;
      }

      public RenameCoordinatesystem_args()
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
                  Oldname = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  Newname = iprot.ReadString();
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
          TStruct struc = new TStruct("RenameCoordinatesystem_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Oldname != null && __isset.oldname) {
            field.Name = "oldname";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Oldname);
            oprot.WriteFieldEnd();
          }
          if (Newname != null && __isset.newname) {
            field.Name = "newname";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Newname);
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
        StringBuilder __sb = new StringBuilder("RenameCoordinatesystem_args(");
        bool __first = true;
        if (Oldname != null && __isset.oldname) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Oldname: ");
          __sb.Append(Oldname);
        }
        if (Newname != null && __isset.newname) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Newname: ");
          __sb.Append(Newname);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RenameCoordinatesystem_result : TBase
    {
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public RenameCoordinatesystem_result()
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
          TStruct struc = new TStruct("RenameCoordinatesystem_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("RenameCoordinatesystem_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetGeoTreeIds_args : TBase
    {
      private string _branchName;
      private GeoTreeElemTypes _typeOfElement;

      public string BranchName
      {
        get
        {
          return _branchName;
        }
        set
        {
          __isset.branchName = true;
          this._branchName = value;
        }
      }

      public GeoTreeElemTypes TypeOfElement
      {
        get
        {
          return _typeOfElement;
        }
        set
        {
          __isset.typeOfElement = true;
          this._typeOfElement = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool branchName;
        public bool typeOfElement;
      }

      public GetGeoTreeIds_args()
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
                  BranchName = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.I32) {
                  TypeOfElement = (GeoTreeElemTypes)iprot.ReadI32();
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
          TStruct struc = new TStruct("GetGeoTreeIds_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (BranchName != null && __isset.branchName) {
            field.Name = "branchName";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BranchName);
            oprot.WriteFieldEnd();
          }
          if (__isset.typeOfElement) {
            field.Name = "typeOfElement";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)TypeOfElement);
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
        StringBuilder __sb = new StringBuilder("GetGeoTreeIds_args(");
        bool __first = true;
        if (BranchName != null && __isset.branchName) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("BranchName: ");
          __sb.Append(BranchName);
        }
        if (__isset.typeOfElement) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("TypeOfElement: ");
          __sb.Append(TypeOfElement);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetGeoTreeIds_result : TBase
    {
      private List<GeoTreeElemId> _success;
      private ProcessInCriticalErrorState _e1;
      private ServiceLockTimeout _e2;
      private InvalidRelativePath _e3;

      public List<GeoTreeElemId> Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public GetGeoTreeIds_result()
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
              case 0:
                if (field.Type == TType.List) {
                  {
                    Success = new List<GeoTreeElemId>();
                    TList _list5 = iprot.ReadListBegin();
                    for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
                    {
                      GeoTreeElemId _elem7;
                      _elem7 = new GeoTreeElemId();
                      _elem7.Read(iprot);
                      Success.Add(_elem7);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new InvalidRelativePath();
                  E3.Read(iprot);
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
          TStruct struc = new TStruct("GetGeoTreeIds_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                oprot.WriteListBegin(new TList(TType.Struct, Success.Count));
                foreach (GeoTreeElemId _iter8 in Success)
                {
                  _iter8.Write(oprot);
                }
                oprot.WriteListEnd();
              }
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("GetGeoTreeIds_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoveGeoTreeElem_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public RemoveGeoTreeElem_args()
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
          TStruct struc = new TStruct("RemoveGeoTreeElem_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("RemoveGeoTreeElem_args(");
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
    public partial class RemoveGeoTreeElem_result : TBase
    {
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private InvalidRelativePath _e4;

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

      public InvalidRelativePath E4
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public RemoveGeoTreeElem_result()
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
                  E4 = new InvalidRelativePath();
                  E4.Read(iprot);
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
          TStruct struc = new TStruct("RemoveGeoTreeElem_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("RemoveGeoTreeElem_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GeoTreeElemExist_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GeoTreeElemExist_args()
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
          TStruct struc = new TStruct("GeoTreeElemExist_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GeoTreeElemExist_args(");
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
    public partial class GeoTreeElemExist_result : TBase
    {
      private bool _success;
      private ProcessInCriticalErrorState _e1;
      private ServiceLockTimeout _e2;
      private InvalidRelativePath _e3;

      public bool Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public GeoTreeElemExist_result()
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
              case 0:
                if (field.Type == TType.Bool) {
                  Success = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new InvalidRelativePath();
                  E3.Read(iprot);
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
          TStruct struc = new TStruct("GeoTreeElemExist_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("GeoTreeElemExist_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RenameGeoTreeElem_args : TBase
    {
      private string _oldPath;
      private string _newPath;

      public string OldPath
      {
        get
        {
          return _oldPath;
        }
        set
        {
          __isset.oldPath = true;
          this._oldPath = value;
        }
      }

      public string NewPath
      {
        get
        {
          return _newPath;
        }
        set
        {
          __isset.newPath = true;
          this._newPath = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool oldPath;
        public bool newPath;
      }

      public RenameGeoTreeElem_args()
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
                  OldPath = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  NewPath = iprot.ReadString();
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
          TStruct struc = new TStruct("RenameGeoTreeElem_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (OldPath != null && __isset.oldPath) {
            field.Name = "oldPath";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(OldPath);
            oprot.WriteFieldEnd();
          }
          if (NewPath != null && __isset.newPath) {
            field.Name = "newPath";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(NewPath);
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
        StringBuilder __sb = new StringBuilder("RenameGeoTreeElem_args(");
        bool __first = true;
        if (OldPath != null && __isset.oldPath) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("OldPath: ");
          __sb.Append(OldPath);
        }
        if (NewPath != null && __isset.newPath) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("NewPath: ");
          __sb.Append(NewPath);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RenameGeoTreeElem_result : TBase
    {
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private InvalidRelativePath _e4;
      private ElementHasWrongType _e5;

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

      public InvalidRelativePath E4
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

      public ElementHasWrongType E5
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public RenameGeoTreeElem_result()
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
                  E4 = new InvalidRelativePath();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new ElementHasWrongType();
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
          TStruct struc = new TStruct("RenameGeoTreeElem_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("RenameGeoTreeElem_result(");
        bool __first = true;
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
    public partial class GetGeoTreeElement_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GetGeoTreeElement_args()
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
          TStruct struc = new TStruct("GetGeoTreeElement_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetGeoTreeElement_args(");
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
    public partial class GetGeoTreeElement_result : TBase
    {
      private GeoTreeElement _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public GeoTreeElement Success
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public GetGeoTreeElement_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new GeoTreeElement();
                  Success.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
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
          TStruct struc = new TStruct("GetGeoTreeElement_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("GetGeoTreeElement_result(");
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
    public partial class UpdateGeoTreeElement_args : TBase
    {
      private GeoTreeElement _el;

      public GeoTreeElement El
      {
        get
        {
          return _el;
        }
        set
        {
          __isset.el = true;
          this._el = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool el;
      }

      public UpdateGeoTreeElement_args()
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
                if (field.Type == TType.Struct) {
                  El = new GeoTreeElement();
                  El.Read(iprot);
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
          TStruct struc = new TStruct("UpdateGeoTreeElement_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (El != null && __isset.el) {
            field.Name = "el";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            El.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("UpdateGeoTreeElement_args(");
        bool __first = true;
        if (El != null && __isset.el) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("El: ");
          __sb.Append(El== null ? "<null>" : El.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class UpdateGeoTreeElement_result : TBase
    {
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private InvalidRelativePath _e4;
      private ElementHasWrongType _e5;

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

      public InvalidRelativePath E4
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

      public ElementHasWrongType E5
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public UpdateGeoTreeElement_result()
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
                  E4 = new InvalidRelativePath();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new ElementHasWrongType();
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
          TStruct struc = new TStruct("UpdateGeoTreeElement_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("UpdateGeoTreeElement_result(");
        bool __first = true;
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
    public partial class GetProjectionElement_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GetProjectionElement_args()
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
          TStruct struc = new TStruct("GetProjectionElement_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetProjectionElement_args(");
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
    public partial class GetProjectionElement_result : TBase
    {
      private ProjectionElement _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public ProjectionElement Success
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public GetProjectionElement_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new ProjectionElement();
                  Success.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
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
          TStruct struc = new TStruct("GetProjectionElement_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("GetProjectionElement_result(");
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
    public partial class UpdateProjectionElement_args : TBase
    {
      private ProjectionElement _projectionElement;

      public ProjectionElement ProjectionElement
      {
        get
        {
          return _projectionElement;
        }
        set
        {
          __isset.projectionElement = true;
          this._projectionElement = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool projectionElement;
      }

      public UpdateProjectionElement_args()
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
                if (field.Type == TType.Struct) {
                  ProjectionElement = new ProjectionElement();
                  ProjectionElement.Read(iprot);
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
          TStruct struc = new TStruct("UpdateProjectionElement_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (ProjectionElement != null && __isset.projectionElement) {
            field.Name = "projectionElement";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            ProjectionElement.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("UpdateProjectionElement_args(");
        bool __first = true;
        if (ProjectionElement != null && __isset.projectionElement) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ProjectionElement: ");
          __sb.Append(ProjectionElement== null ? "<null>" : ProjectionElement.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class UpdateProjectionElement_result : TBase
    {
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private InvalidRelativePath _e4;
      private ElementHasWrongType _e5;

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

      public InvalidRelativePath E4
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

      public ElementHasWrongType E5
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public UpdateProjectionElement_result()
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
                  E4 = new InvalidRelativePath();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new ElementHasWrongType();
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
          TStruct struc = new TStruct("UpdateProjectionElement_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("UpdateProjectionElement_result(");
        bool __first = true;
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
    public partial class GetElement3d_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GetElement3d_args()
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
          TStruct struc = new TStruct("GetElement3d_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetElement3d_args(");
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
    public partial class GetElement3d_result : TBase
    {
      private Element3d _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public Element3d Success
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public GetElement3d_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new Element3d();
                  Success.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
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
          TStruct struc = new TStruct("GetElement3d_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("GetElement3d_result(");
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
    public partial class UpdateElement3d_args : TBase
    {
      private Element3d _el;

      public Element3d El
      {
        get
        {
          return _el;
        }
        set
        {
          __isset.el = true;
          this._el = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool el;
      }

      public UpdateElement3d_args()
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
                if (field.Type == TType.Struct) {
                  El = new Element3d();
                  El.Read(iprot);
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
          TStruct struc = new TStruct("UpdateElement3d_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (El != null && __isset.el) {
            field.Name = "el";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            El.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("UpdateElement3d_args(");
        bool __first = true;
        if (El != null && __isset.el) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("El: ");
          __sb.Append(El== null ? "<null>" : El.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class UpdateElement3d_result : TBase
    {
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private InvalidRelativePath _e4;
      private ElementHasWrongType _e5;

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

      public InvalidRelativePath E4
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

      public ElementHasWrongType E5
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public UpdateElement3d_result()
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
                  E4 = new InvalidRelativePath();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new ElementHasWrongType();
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
          TStruct struc = new TStruct("UpdateElement3d_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("UpdateElement3d_result(");
        bool __first = true;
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
    public partial class GetPolyLine_args : TBase
    {
      private string _name;
      private bool _onlyAttributes;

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

      public bool OnlyAttributes
      {
        get
        {
          return _onlyAttributes;
        }
        set
        {
          __isset.onlyAttributes = true;
          this._onlyAttributes = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool name;
        public bool onlyAttributes;
      }

      public GetPolyLine_args()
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
                if (field.Type == TType.Bool) {
                  OnlyAttributes = iprot.ReadBool();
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
          TStruct struc = new TStruct("GetPolyLine_args");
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
          if (__isset.onlyAttributes) {
            field.Name = "onlyAttributes";
            field.Type = TType.Bool;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(OnlyAttributes);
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
        StringBuilder __sb = new StringBuilder("GetPolyLine_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          __sb.Append(Name);
        }
        if (__isset.onlyAttributes) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("OnlyAttributes: ");
          __sb.Append(OnlyAttributes);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetPolyLine_result : TBase
    {
      private Polyline _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public Polyline Success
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public GetPolyLine_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new Polyline();
                  Success.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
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
          TStruct struc = new TStruct("GetPolyLine_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("GetPolyLine_result(");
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
    public partial class SetPolyLine_args : TBase
    {
      private Polyline _poly;

      public Polyline Poly
      {
        get
        {
          return _poly;
        }
        set
        {
          __isset.poly = true;
          this._poly = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool poly;
      }

      public SetPolyLine_args()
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
                if (field.Type == TType.Struct) {
                  Poly = new Polyline();
                  Poly.Read(iprot);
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
          TStruct struc = new TStruct("SetPolyLine_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Poly != null && __isset.poly) {
            field.Name = "poly";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Poly.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("SetPolyLine_args(");
        bool __first = true;
        if (Poly != null && __isset.poly) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Poly: ");
          __sb.Append(Poly== null ? "<null>" : Poly.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetPolyLine_result : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public SetPolyLine_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new InvalidRelativePath();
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
          TStruct struc = new TStruct("SetPolyLine_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("SetPolyLine_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetCircleSegment_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GetCircleSegment_args()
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
          TStruct struc = new TStruct("GetCircleSegment_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetCircleSegment_args(");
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


    public partial class GetCircleSegment_result : TBase
    {
      private CircleSegment _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public CircleSegment Success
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


      public Isset __isset;
      public GetCircleSegment_result()
      {
      }

    }


    public partial class GetTextElement_args : TBase
    {

      public GetTextElement_args()
      {
      }

    }


    public partial class GetTextElement_result : TBase
    {

      public GetTextElement_result()
      {
      }

    }


    public partial class GetOvalSegment_args : TBase
    {

      public GetOvalSegment_args()
      {
      }

    }


    public partial class GetOvalSegment_result : TBase
    {

      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public GetOvalSegment_result()
      {
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetOvalSegment_result(");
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
    public partial class GetLineList_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GetLineList_args()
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
          TStruct struc = new TStruct("GetLineList_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetLineList_args(");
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
    public partial class GetLineList_result : TBase
    {
      private List<List<Vector3D>> _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private InvalidRelativePath _e4;

      public List<List<Vector3D>> Success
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

      public InvalidRelativePath E4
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public GetLineList_result()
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
              case 0:
                if (field.Type == TType.List) {
                  {
                    Success = new List<List<Vector3D>>();
                    TList _list9 = iprot.ReadListBegin();
                    for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
                    {
                      List<Vector3D> _elem11;
                      {
                        _elem11 = new List<Vector3D>();
                        TList _list12 = iprot.ReadListBegin();
                        for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                        {
                          Vector3D _elem14;
                          _elem14 = new Vector3D();
                          _elem14.Read(iprot);
                          _elem11.Add(_elem14);
                        }
                        iprot.ReadListEnd();
                      }
                      Success.Add(_elem11);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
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
                  E4 = new InvalidRelativePath();
                  E4.Read(iprot);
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
          TStruct struc = new TStruct("GetLineList_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                oprot.WriteListBegin(new TList(TType.List, Success.Count));
                foreach (List<Vector3D> _iter15 in Success)
                {
                  {
                    oprot.WriteListBegin(new TList(TType.Struct, _iter15.Count));
                    foreach (Vector3D _iter16 in _iter15)
                    {
                      _iter16.Write(oprot);
                    }
                    oprot.WriteListEnd();
                  }
                }
                oprot.WriteListEnd();
              }
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("GetLineList_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetCircleSegment_args : TBase
    {
      private CircleSegment _circleSeg;

      public CircleSegment CircleSeg
      {
        get
        {
          return _circleSeg;
        }
        set
        {
          __isset.circleSeg = true;
          this._circleSeg = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool circleSeg;
      }

      public SetCircleSegment_args()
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
                if (field.Type == TType.Struct) {
                  CircleSeg = new CircleSegment();
                  CircleSeg.Read(iprot);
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
          TStruct struc = new TStruct("SetCircleSegment_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (CircleSeg != null && __isset.circleSeg) {
            field.Name = "circleSeg";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            CircleSeg.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("SetCircleSegment_args(");
        bool __first = true;
        if (CircleSeg != null && __isset.circleSeg) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("CircleSeg: ");
          __sb.Append(CircleSeg== null ? "<null>" : CircleSeg.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetCircleSegment_result : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public SetCircleSegment_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new InvalidRelativePath();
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
          TStruct struc = new TStruct("SetCircleSegment_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("SetCircleSegment_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetTextElement_args : TBase
    {
      private TextElement _textElement;

      public TextElement TextElement
      {
        get
        {
          return _textElement;
        }
        set
        {
          __isset.textElement = true;
          this._textElement = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool textElement;
      }

      public SetTextElement_args()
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
                if (field.Type == TType.Struct) {
                  TextElement = new TextElement();
                  TextElement.Read(iprot);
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
          TStruct struc = new TStruct("SetTextElement_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (TextElement != null && __isset.textElement) {
            field.Name = "textElement";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            TextElement.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("SetTextElement_args(");
        bool __first = true;
        if (TextElement != null && __isset.textElement) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("TextElement: ");
          __sb.Append(TextElement== null ? "<null>" : TextElement.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetTextElement_result : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public SetTextElement_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new InvalidRelativePath();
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
          TStruct struc = new TStruct("SetTextElement_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("SetTextElement_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetOvalSegment_args : TBase
    {
      private OvalSegment _ovalSeg;

      public OvalSegment OvalSeg
      {
        get
        {
          return _ovalSeg;
        }
        set
        {
          __isset.ovalSeg = true;
          this._ovalSeg = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool ovalSeg;
      }

      public SetOvalSegment_args()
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
                if (field.Type == TType.Struct) {
                  OvalSeg = new OvalSegment();
                  OvalSeg.Read(iprot);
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
          TStruct struc = new TStruct("SetOvalSegment_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (OvalSeg != null && __isset.ovalSeg) {
            field.Name = "ovalSeg";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            OvalSeg.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("SetOvalSegment_args(");
        bool __first = true;
        if (OvalSeg != null && __isset.ovalSeg) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("OvalSeg: ");
          __sb.Append(OvalSeg== null ? "<null>" : OvalSeg.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetOvalSegment_result : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public SetOvalSegment_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new InvalidRelativePath();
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
          TStruct struc = new TStruct("SetOvalSegment_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("SetOvalSegment_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetGroup_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GetGroup_args()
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
          TStruct struc = new TStruct("GetGroup_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetGroup_args(");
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
    public partial class GetGroup_result : TBase
    {
      private GeoTreeGroup _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public GeoTreeGroup Success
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public GetGroup_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new GeoTreeGroup();
                  Success.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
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
          TStruct struc = new TStruct("GetGroup_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("GetGroup_result(");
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
    public partial class SetGroup_args : TBase
    {
      private GeoTreeGroup _group;

      public GeoTreeGroup Group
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
      [Serializable]
      public struct Isset
      {
        public bool group;
      }

      public SetGroup_args()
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
                if (field.Type == TType.Struct) {
                  Group = new GeoTreeGroup();
                  Group.Read(iprot);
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
          TStruct struc = new TStruct("SetGroup_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Group != null && __isset.group) {
            field.Name = "group";
            field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("SetGroup_args(");
        bool __first = true;
        if (Group != null && __isset.group) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Group: ");
          __sb.Append(Group== null ? "<null>" : Group.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetGroup_result : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public SetGroup_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new InvalidRelativePath();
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
          TStruct struc = new TStruct("SetGroup_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("SetGroup_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetGroup3d_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GetGroup3d_args()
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
          TStruct struc = new TStruct("GetGroup3d_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetGroup3d_args(");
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


    public partial class GetGroup3d_result : TBase
    {
      private Group3d _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public Group3d Success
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


      public Isset __isset;
    }


    public partial class GetClipGroup_result : TBase
    {

      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetClipGroup_result(");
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


    public partial class GetClipRect_result : TBase
    {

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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new ClipRect();
                  Success.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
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
          TStruct struc = new TStruct("GetClipRect_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("GetClipRect_result(");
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
    public partial class SetClipRect_args : TBase
    {
      private ClipRect _rect;

      public ClipRect Rect
      {
        get
        {
          return _rect;
        }
        set
        {
          __isset.rect = true;
          this._rect = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool rect;
      }

      public SetClipRect_args()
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
                if (field.Type == TType.Struct) {
                  Rect = new ClipRect();
                  Rect.Read(iprot);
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
          TStruct struc = new TStruct("SetClipRect_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Rect != null && __isset.rect) {
            field.Name = "rect";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Rect.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("SetClipRect_args(");
        bool __first = true;
        if (Rect != null && __isset.rect) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Rect: ");
          __sb.Append(Rect== null ? "<null>" : Rect.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetClipRect_result : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public SetClipRect_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new InvalidRelativePath();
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
          TStruct struc = new TStruct("SetClipRect_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("SetClipRect_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetReferenceobject_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GetReferenceobject_args()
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
          TStruct struc = new TStruct("GetReferenceobject_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetReferenceobject_args(");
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
    public partial class GetReferenceobject_result : TBase
    {
      private Referenceobject _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public Referenceobject Success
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public GetReferenceobject_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new Referenceobject();
                  Success.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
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
          TStruct struc = new TStruct("GetReferenceobject_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("GetReferenceobject_result(");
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
    public partial class SetReferenceobject_args : TBase
    {
      private Referenceobject _refObject;

      public Referenceobject RefObject
      {
        get
        {
          return _refObject;
        }
        set
        {
          __isset.refObject = true;
          this._refObject = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool refObject;
      }

      public SetReferenceobject_args()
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
                if (field.Type == TType.Struct) {
                  RefObject = new Referenceobject();
                  RefObject.Read(iprot);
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
          TStruct struc = new TStruct("SetReferenceobject_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (RefObject != null && __isset.refObject) {
            field.Name = "refObject";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            RefObject.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("SetReferenceobject_args(");
        bool __first = true;
        if (RefObject != null && __isset.refObject) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("RefObject: ");
          __sb.Append(RefObject== null ? "<null>" : RefObject.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetReferenceobject_result : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public SetReferenceobject_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new InvalidRelativePath();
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
          TStruct struc = new TStruct("SetReferenceobject_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("SetReferenceobject_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setMajorityVoteParameters_args : TBase
    {
      private int _m;
      private int _n;
      private double _threshold;

      public int M
      {
        get
        {
          return _m;
        }
        set
        {
          __isset.m = true;
          this._m = value;
        }
      }

      public int N
      {
        get
        {
          return _n;
        }
        set
        {
          __isset.n = true;
          this._n = value;
        }
      }

      public double Threshold
      {
        get
        {
          return _threshold;
        }
        set
        {
          __isset.threshold = true;
          this._threshold = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool m;
        public bool n;
        public bool threshold;
      }

      public setMajorityVoteParameters_args()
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
                  M = iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.I32) {
                  N = iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Double) {
                  Threshold = iprot.ReadDouble();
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
          TStruct struc = new TStruct("setMajorityVoteParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.m) {
            field.Name = "m";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(M);
            oprot.WriteFieldEnd();
          }
          if (__isset.n) {
            field.Name = "n";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(N);
            oprot.WriteFieldEnd();
          }
          if (__isset.threshold) {
            field.Name = "threshold";
            field.Type = TType.Double;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(Threshold);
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
        StringBuilder __sb = new StringBuilder("setMajorityVoteParameters_args(");
        bool __first = true;
        if (__isset.m) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("M: ");
          __sb.Append(M);
        }
        if (__isset.n) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("N: ");
          __sb.Append(N);
        }
        if (__isset.threshold) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Threshold: ");
          __sb.Append(Threshold);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setMajorityVoteParameters_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public setMajorityVoteParameters_result()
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
          TStruct struc = new TStruct("setMajorityVoteParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setMajorityVoteParameters_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class CreatePolylinesFromRefObject_args : TBase
    {
      private string _name;
      private bool _showTracePoints;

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

      public bool ShowTracePoints
      {
        get
        {
          return _showTracePoints;
        }
        set
        {
          __isset.showTracePoints = true;
          this._showTracePoints = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool name;
        public bool showTracePoints;
      }

      public CreatePolylinesFromRefObject_args()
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
                if (field.Type == TType.Bool) {
                  ShowTracePoints = iprot.ReadBool();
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
          TStruct struc = new TStruct("CreatePolylinesFromRefObject_args");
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
          if (__isset.showTracePoints) {
            field.Name = "showTracePoints";
            field.Type = TType.Bool;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(ShowTracePoints);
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
        StringBuilder __sb = new StringBuilder("CreatePolylinesFromRefObject_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          __sb.Append(Name);
        }
        if (__isset.showTracePoints) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ShowTracePoints: ");
          __sb.Append(ShowTracePoints);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class CreatePolylinesFromRefObject_result : TBase
    {
      private string _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public string Success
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public CreatePolylinesFromRefObject_result()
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
              case 0:
                if (field.Type == TType.String) {
                  Success = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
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
          TStruct struc = new TStruct("CreatePolylinesFromRefObject_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.String;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              oprot.WriteString(Success);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("CreatePolylinesFromRefObject_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
    public partial class GetClipPlane_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GetClipPlane_args()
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
          TStruct struc = new TStruct("GetClipPlane_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetClipPlane_args(");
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
    public partial class GetClipPlane_result : TBase
    {
      private ClipPlane _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public ClipPlane Success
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public GetClipPlane_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new ClipPlane();
                  Success.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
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
          TStruct struc = new TStruct("GetClipPlane_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("GetClipPlane_result(");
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
    public partial class SetClipPlane_args : TBase
    {
      private ClipPlane _clipPlane;

      public ClipPlane ClipPlane
      {
        get
        {
          return _clipPlane;
        }
        set
        {
          __isset.clipPlane = true;
          this._clipPlane = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool clipPlane;
      }

      public SetClipPlane_args()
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
                if (field.Type == TType.Struct) {
                  ClipPlane = new ClipPlane();
                  ClipPlane.Read(iprot);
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
          TStruct struc = new TStruct("SetClipPlane_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (ClipPlane != null && __isset.clipPlane) {
            field.Name = "clipPlane";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            ClipPlane.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("SetClipPlane_args(");
        bool __first = true;
        if (ClipPlane != null && __isset.clipPlane) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ClipPlane: ");
          __sb.Append(ClipPlane== null ? "<null>" : ClipPlane.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetClipPlane_result : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public SetClipPlane_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new InvalidRelativePath();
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
          TStruct struc = new TStruct("SetClipPlane_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("SetClipPlane_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleCreate_args : TBase
    {
      private string _type;
      private string _branchName;

      public string Type
      {
        get
        {
          return _type;
        }
        set
        {
          __isset.type = true;
          this._type = value;
        }
      }

      public string BranchName
      {
        get
        {
          return _branchName;
        }
        set
        {
          __isset.branchName = true;
          this._branchName = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool type;
        public bool branchName;
      }

      public FunctionModuleCreate_args()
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
                  Type = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  BranchName = iprot.ReadString();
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
          TStruct struc = new TStruct("FunctionModuleCreate_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Type != null && __isset.type) {
            field.Name = "type";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Type);
            oprot.WriteFieldEnd();
          }
          if (BranchName != null && __isset.branchName) {
            field.Name = "branchName";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BranchName);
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
        StringBuilder __sb = new StringBuilder("FunctionModuleCreate_args(");
        bool __first = true;
        if (Type != null && __isset.type) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Type: ");
          __sb.Append(Type);
        }
        if (BranchName != null && __isset.branchName) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("BranchName: ");
          __sb.Append(BranchName);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleCreate_result : TBase
    {
      private string _success;
      private FunctionModuleNotExistent _e1;
      private InvalidRelativePath _e2;
      private PythonError _e3;
      private ProcessInCriticalErrorState _e4;
      private ServiceLockTimeout _e5;

      public string Success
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

      public FunctionModuleNotExistent E1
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

      public InvalidRelativePath E2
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

      public PythonError E3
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

      public ProcessInCriticalErrorState E4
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

      public ServiceLockTimeout E5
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public FunctionModuleCreate_result()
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
              case 0:
                if (field.Type == TType.String) {
                  Success = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new FunctionModuleNotExistent();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new InvalidRelativePath();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new PythonError();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ProcessInCriticalErrorState();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new ServiceLockTimeout();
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
          TStruct struc = new TStruct("FunctionModuleCreate_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.String;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              oprot.WriteString(Success);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("FunctionModuleCreate_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
    public partial class FunctionModuleRegisterClient_args : TBase
    {
      private string _fModUID;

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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool fModUID;
      }

      public FunctionModuleRegisterClient_args()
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
                  FModUID = iprot.ReadString();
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
          TStruct struc = new TStruct("FunctionModuleRegisterClient_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (FModUID != null && __isset.fModUID) {
            field.Name = "fModUID";
            field.Type = TType.String;
            field.ID = 1;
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
        StringBuilder __sb = new StringBuilder("FunctionModuleRegisterClient_args(");
        bool __first = true;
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


    [Serializable]
    public partial class FunctionModuleRegisterClient_result : TBase
    {
      private FunctionModuleNotExistent _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public FunctionModuleNotExistent E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public FunctionModuleRegisterClient_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new FunctionModuleNotExistent();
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
          TStruct struc = new TStruct("FunctionModuleRegisterClient_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("FunctionModuleRegisterClient_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleRelease_args : TBase
    {
      private string _functionModuleUID;

      public string FunctionModuleUID
      {
        get
        {
          return _functionModuleUID;
        }
        set
        {
          __isset.functionModuleUID = true;
          this._functionModuleUID = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool functionModuleUID;
      }

      public FunctionModuleRelease_args()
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
                  FunctionModuleUID = iprot.ReadString();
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
          TStruct struc = new TStruct("FunctionModuleRelease_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (FunctionModuleUID != null && __isset.functionModuleUID) {
            field.Name = "functionModuleUID";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FunctionModuleUID);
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
        StringBuilder __sb = new StringBuilder("FunctionModuleRelease_args(");
        bool __first = true;
        if (FunctionModuleUID != null && __isset.functionModuleUID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FunctionModuleUID: ");
          __sb.Append(FunctionModuleUID);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleRelease_result : TBase
    {
      private FunctionModuleNotExistent _e1;
      private ClientNotRegisteredForFunctionModule _e2;
      private ProcessInCriticalErrorState _e3;
      private ServiceLockTimeout _e4;
      private PythonError _e5;

      public FunctionModuleNotExistent E1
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

      public ClientNotRegisteredForFunctionModule E2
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

      public ProcessInCriticalErrorState E3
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

      public ServiceLockTimeout E4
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

      public PythonError E5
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public FunctionModuleRelease_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new FunctionModuleNotExistent();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ClientNotRegisteredForFunctionModule();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ProcessInCriticalErrorState();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ServiceLockTimeout();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new PythonError();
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
          TStruct struc = new TStruct("FunctionModuleRelease_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("FunctionModuleRelease_result(");
        bool __first = true;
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
    public partial class FunctionModuleRun_args : TBase
    {
      private string _functionModuleUID;

      public string FunctionModuleUID
      {
        get
        {
          return _functionModuleUID;
        }
        set
        {
          __isset.functionModuleUID = true;
          this._functionModuleUID = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool functionModuleUID;
      }

      public FunctionModuleRun_args()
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
                  FunctionModuleUID = iprot.ReadString();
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
          TStruct struc = new TStruct("FunctionModuleRun_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (FunctionModuleUID != null && __isset.functionModuleUID) {
            field.Name = "functionModuleUID";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FunctionModuleUID);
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
        StringBuilder __sb = new StringBuilder("FunctionModuleRun_args(");
        bool __first = true;
        if (FunctionModuleUID != null && __isset.functionModuleUID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FunctionModuleUID: ");
          __sb.Append(FunctionModuleUID);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleRun_result : TBase
    {
      private bool _success;
      private FunctionModuleNotExistent _e1;
      private ClientNotRegisteredForFunctionModule _e2;
      private ProcessInCriticalErrorState _e3;
      private ServiceLockTimeout _e4;
      private PythonError _e5;
      private PropertyNotFound _e6;
      private PropertyReadError _e7;
      private PropertySetError _e8;
      private PropertyChangeFailed _e9;

      public bool Success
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

      public FunctionModuleNotExistent E1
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

      public ClientNotRegisteredForFunctionModule E2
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

      public ProcessInCriticalErrorState E3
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

      public ServiceLockTimeout E4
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

      public PythonError E5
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

      public PropertyNotFound E6
      {
        get
        {
          return _e6;
        }
        set
        {
          __isset.e6 = true;
          this._e6 = value;
        }
      }

      public PropertyReadError E7
      {
        get
        {
          return _e7;
        }
        set
        {
          __isset.e7 = true;
          this._e7 = value;
        }
      }

      public PropertySetError E8
      {
        get
        {
          return _e8;
        }
        set
        {
          __isset.e8 = true;
          this._e8 = value;
        }
      }

      public PropertyChangeFailed E9
      {
        get
        {
          return _e9;
        }
        set
        {
          __isset.e9 = true;
          this._e9 = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
        public bool e6;
        public bool e7;
        public bool e8;
        public bool e9;
      }

      public FunctionModuleRun_result()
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
              case 0:
                if (field.Type == TType.Bool) {
                  Success = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new FunctionModuleNotExistent();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ClientNotRegisteredForFunctionModule();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ProcessInCriticalErrorState();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ServiceLockTimeout();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new PythonError();
                  E5.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 6:
                if (field.Type == TType.Struct) {
                  E6 = new PropertyNotFound();
                  E6.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 7:
                if (field.Type == TType.Struct) {
                  E7 = new PropertyReadError();
                  E7.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 8:
                if (field.Type == TType.Struct) {
                  E8 = new PropertySetError();
                  E8.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 9:
                if (field.Type == TType.Struct) {
                  E9 = new PropertyChangeFailed();
                  E9.Read(iprot);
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
          TStruct struc = new TStruct("FunctionModuleRun_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
              field.Type = TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              E5.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e6) {
            if (E6 != null) {
              field.Name = "E6";
              field.Type = TType.Struct;
              field.ID = 6;
              oprot.WriteFieldBegin(field);
              E6.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e7) {
            if (E7 != null) {
              field.Name = "E7";
              field.Type = TType.Struct;
              field.ID = 7;
              oprot.WriteFieldBegin(field);
              E7.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e8) {
            if (E8 != null) {
              field.Name = "E8";
              field.Type = TType.Struct;
              field.ID = 8;
              oprot.WriteFieldBegin(field);
              E8.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e9) {
            if (E9 != null) {
              field.Name = "E9";
              field.Type = TType.Struct;
              field.ID = 9;
              oprot.WriteFieldBegin(field);
              E9.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("FunctionModuleRun_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        if (E6 != null && __isset.e6) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E6: ");
          __sb.Append(E6== null ? "<null>" : E6.ToString());
        }
        if (E7 != null && __isset.e7) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E7: ");
          __sb.Append(E7== null ? "<null>" : E7.ToString());
        }
        if (E8 != null && __isset.e8) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E8: ");
          __sb.Append(E8== null ? "<null>" : E8.ToString());
        }
        if (E9 != null && __isset.e9) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E9: ");
          __sb.Append(E9== null ? "<null>" : E9.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleStop_args : TBase
    {
      private string _functionModuleUID;

      public string FunctionModuleUID
      {
        get
        {
          return _functionModuleUID;
        }
        set
        {
          __isset.functionModuleUID = true;
          this._functionModuleUID = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool functionModuleUID;
      }

      public FunctionModuleStop_args()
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
                  FunctionModuleUID = iprot.ReadString();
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
          TStruct struc = new TStruct("FunctionModuleStop_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (FunctionModuleUID != null && __isset.functionModuleUID) {
            field.Name = "functionModuleUID";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FunctionModuleUID);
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
        StringBuilder __sb = new StringBuilder("FunctionModuleStop_args(");
        bool __first = true;
        if (FunctionModuleUID != null && __isset.functionModuleUID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FunctionModuleUID: ");
          __sb.Append(FunctionModuleUID);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleStop_result : TBase
    {
      private bool _success;
      private FunctionModuleNotExistent _e1;
      private ClientNotRegisteredForFunctionModule _e2;
      private ProcessInCriticalErrorState _e3;
      private ServiceLockTimeout _e4;

      public bool Success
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

      public FunctionModuleNotExistent E1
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

      public ClientNotRegisteredForFunctionModule E2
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

      public ProcessInCriticalErrorState E3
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

      public ServiceLockTimeout E4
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public FunctionModuleStop_result()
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
              case 0:
                if (field.Type == TType.Bool) {
                  Success = iprot.ReadBool();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new FunctionModuleNotExistent();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ClientNotRegisteredForFunctionModule();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ProcessInCriticalErrorState();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ServiceLockTimeout();
                  E4.Read(iprot);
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
          TStruct struc = new TStruct("FunctionModuleStop_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("FunctionModuleStop_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    public partial class FunctionModuleSetProperty_args : TBase
    {
      private string _functionModuleUID;
      private string _propertyName;
      private string _propertyValue;

      public string FunctionModuleUID
      {
        get
        {
          return _functionModuleUID;
        }
        set
        {
          __isset.functionModuleUID = true;
          this._functionModuleUID = value;
        }
      }

      public string PropertyName
      {
        get
        {
          return _propertyName;
        }
        set
        {
          __isset.propertyName = true;
          this._propertyName = value;
        }
      }

      public string PropertyValue
      {
        get
        {
          return _propertyValue;
        }
        set
        {
          __isset.propertyValue = true;
          this._propertyValue = value;
        }
      }


      public Isset __isset;
      public FunctionModuleSetProperty_args()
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
                  FunctionModuleUID = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  PropertyName = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.String) {
                  PropertyValue = iprot.ReadString();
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
          TStruct struc = new TStruct("FunctionModuleSetProperty_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (FunctionModuleUID != null && __isset.functionModuleUID) {
            field.Name = "functionModuleUID";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FunctionModuleUID);
            oprot.WriteFieldEnd();
          }
          if (PropertyName != null && __isset.propertyName) {
            field.Name = "propertyName";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PropertyName);
            oprot.WriteFieldEnd();
          }
          if (PropertyValue != null && __isset.propertyValue) {
            field.Name = "propertyValue";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PropertyValue);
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

    }


    public partial class FunctionModuleGetPropertyOption_args : TBase
    {

      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("FunctionModuleGetPropertyOption_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (FunctionModuleUID != null && __isset.functionModuleUID) {
            field.Name = "functionModuleUID";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FunctionModuleUID);
            oprot.WriteFieldEnd();
          }
          if (PropertyName != null && __isset.propertyName) {
            field.Name = "propertyName";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PropertyName);
            oprot.WriteFieldEnd();
          }
          if (OptionName != null && __isset.optionName) {
            field.Name = "optionName";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(OptionName);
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
        StringBuilder __sb = new StringBuilder("FunctionModuleGetPropertyOption_args(");
        bool __first = true;
        if (FunctionModuleUID != null && __isset.functionModuleUID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FunctionModuleUID: ");
          __sb.Append(FunctionModuleUID);
        }
        if (PropertyName != null && __isset.propertyName) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PropertyName: ");
          __sb.Append(PropertyName);
        }
        if (OptionName != null && __isset.optionName) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("OptionName: ");
          __sb.Append(OptionName);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleGetPropertyOption_result : TBase
    {
      private string _success;
      private PropertyNotFound _e1;
      private FunctionModuleNotExistent _e2;
      private ClientNotRegisteredForFunctionModule _e3;
      private ProcessInCriticalErrorState _e4;
      private ServiceLockTimeout _e5;

      public string Success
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

      public PropertyNotFound E1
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

      public FunctionModuleNotExistent E2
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

      public ClientNotRegisteredForFunctionModule E3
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

      public ProcessInCriticalErrorState E4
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

      public ServiceLockTimeout E5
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public FunctionModuleGetPropertyOption_result()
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
              case 0:
                if (field.Type == TType.String) {
                  Success = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new PropertyNotFound();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new FunctionModuleNotExistent();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ClientNotRegisteredForFunctionModule();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ProcessInCriticalErrorState();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new ServiceLockTimeout();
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
          TStruct struc = new TStruct("FunctionModuleGetPropertyOption_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.String;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              oprot.WriteString(Success);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("FunctionModuleGetPropertyOption_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
    public partial class FunctionModuleGetInstances_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public FunctionModuleGetInstances_args()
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
          TStruct struc = new TStruct("FunctionModuleGetInstances_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("FunctionModuleGetInstances_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleGetInstances_result : TBase
    {
      private List<string> _success;
      private ProcessInCriticalErrorState _e1;
      private ServiceLockTimeout _e2;

      public List<string> Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
      }

      public FunctionModuleGetInstances_result()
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
              case 0:
                if (field.Type == TType.List) {
                  {
                    Success = new List<string>();
                    TList _list17 = iprot.ReadListBegin();
                    for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
                    {
                      string _elem19;
                      _elem19 = iprot.ReadString();
                      Success.Add(_elem19);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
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
          TStruct struc = new TStruct("FunctionModuleGetInstances_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                oprot.WriteListBegin(new TList(TType.String, Success.Count));
                foreach (string _iter20 in Success)
                {
                  oprot.WriteString(_iter20);
                }
                oprot.WriteListEnd();
              }
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("FunctionModuleGetInstances_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleGetRemainingRunTime_args : TBase
    {
      private string _functionModuleUID;

      public string FunctionModuleUID
      {
        get
        {
          return _functionModuleUID;
        }
        set
        {
          __isset.functionModuleUID = true;
          this._functionModuleUID = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool functionModuleUID;
      }

      public FunctionModuleGetRemainingRunTime_args()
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
                  FunctionModuleUID = iprot.ReadString();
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
          TStruct struc = new TStruct("FunctionModuleGetRemainingRunTime_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (FunctionModuleUID != null && __isset.functionModuleUID) {
            field.Name = "functionModuleUID";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FunctionModuleUID);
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
        StringBuilder __sb = new StringBuilder("FunctionModuleGetRemainingRunTime_args(");
        bool __first = true;
        if (FunctionModuleUID != null && __isset.functionModuleUID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FunctionModuleUID: ");
          __sb.Append(FunctionModuleUID);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleGetRemainingRunTime_result : TBase
    {
      private double _success;
      private FunctionModuleNotExistent _e1;
      private ClientNotRegisteredForFunctionModule _e2;
      private ProcessInCriticalErrorState _e3;
      private ServiceLockTimeout _e4;

      public double Success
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

      public FunctionModuleNotExistent E1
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

      public ClientNotRegisteredForFunctionModule E2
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

      public ProcessInCriticalErrorState E3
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

      public ServiceLockTimeout E4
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public FunctionModuleGetRemainingRunTime_result()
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
              case 0:
                if (field.Type == TType.Double) {
                  Success = iprot.ReadDouble();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new FunctionModuleNotExistent();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ClientNotRegisteredForFunctionModule();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ProcessInCriticalErrorState();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ServiceLockTimeout();
                  E4.Read(iprot);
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
          TStruct struc = new TStruct("FunctionModuleGetRemainingRunTime_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = TType.Double;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("FunctionModuleGetRemainingRunTime_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleGetRunExceptionString_args : TBase
    {
      private string _functionModuleUID;

      public string FunctionModuleUID
      {
        get
        {
          return _functionModuleUID;
        }
        set
        {
          __isset.functionModuleUID = true;
          this._functionModuleUID = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool functionModuleUID;
      }

      public FunctionModuleGetRunExceptionString_args()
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
                  FunctionModuleUID = iprot.ReadString();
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
          TStruct struc = new TStruct("FunctionModuleGetRunExceptionString_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (FunctionModuleUID != null && __isset.functionModuleUID) {
            field.Name = "functionModuleUID";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FunctionModuleUID);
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
        StringBuilder __sb = new StringBuilder("FunctionModuleGetRunExceptionString_args(");
        bool __first = true;
        if (FunctionModuleUID != null && __isset.functionModuleUID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FunctionModuleUID: ");
          __sb.Append(FunctionModuleUID);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleGetRunExceptionString_result : TBase
    {
      private string _success;
      private FunctionModuleNotExistent _e1;
      private ClientNotRegisteredForFunctionModule _e2;
      private ProcessInCriticalErrorState _e3;
      private ServiceLockTimeout _e4;

      public string Success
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

      public FunctionModuleNotExistent E1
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

      public ClientNotRegisteredForFunctionModule E2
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

      public ProcessInCriticalErrorState E3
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

      public ServiceLockTimeout E4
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public FunctionModuleGetRunExceptionString_result()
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
              case 0:
                if (field.Type == TType.String) {
                  Success = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new FunctionModuleNotExistent();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ClientNotRegisteredForFunctionModule();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ProcessInCriticalErrorState();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ServiceLockTimeout();
                  E4.Read(iprot);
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
          TStruct struc = new TStruct("FunctionModuleGetRunExceptionString_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.String;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              oprot.WriteString(Success);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("FunctionModuleGetRunExceptionString_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleGetState_args : TBase
    {
      private string _functionModuleUID;

      public string FunctionModuleUID
      {
        get
        {
          return _functionModuleUID;
        }
        set
        {
          __isset.functionModuleUID = true;
          this._functionModuleUID = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool functionModuleUID;
      }

      public FunctionModuleGetState_args()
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
                  FunctionModuleUID = iprot.ReadString();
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
          TStruct struc = new TStruct("FunctionModuleGetState_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (FunctionModuleUID != null && __isset.functionModuleUID) {
            field.Name = "functionModuleUID";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FunctionModuleUID);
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
        StringBuilder __sb = new StringBuilder("FunctionModuleGetState_args(");
        bool __first = true;
        if (FunctionModuleUID != null && __isset.functionModuleUID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("FunctionModuleUID: ");
          __sb.Append(FunctionModuleUID);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class FunctionModuleGetState_result : TBase
    {
      private FunctionModuleStates _success;
      private FunctionModuleNotExistent _e1;
      private ClientNotRegisteredForFunctionModule _e2;
      private ProcessInCriticalErrorState _e3;
      private ServiceLockTimeout _e4;

      public FunctionModuleStates Success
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

      public FunctionModuleNotExistent E1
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

      public ClientNotRegisteredForFunctionModule E2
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

      public ProcessInCriticalErrorState E3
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

      public ServiceLockTimeout E4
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
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public FunctionModuleGetState_result()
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
              case 0:
                if (field.Type == TType.I32) {
                  Success = (FunctionModuleStates)iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new FunctionModuleNotExistent();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ClientNotRegisteredForFunctionModule();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ProcessInCriticalErrorState();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ServiceLockTimeout();
                  E4.Read(iprot);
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
          TStruct struc = new TStruct("FunctionModuleGetState_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = TType.I32;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("FunctionModuleGetState_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlSetMode_args : TBase
    {
      private short _addr;
      private short _mode;

      public short Addr
      {
        get
        {
          return _addr;
        }
        set
        {
          __isset.addr = true;
          this._addr = value;
        }
      }

      public short Mode
      {
        get
        {
          return _mode;
        }
        set
        {
          __isset.mode = true;
          this._mode = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool addr;
        public bool mode;
      }

      public RemoteControlSetMode_args()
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
                  Addr = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.I16) {
                  Mode = iprot.ReadI16();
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
          TStruct struc = new TStruct("RemoteControlSetMode_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.addr) {
            field.Name = "addr";
            field.Type = TType.I16;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Addr);
            oprot.WriteFieldEnd();
          }
          if (__isset.mode) {
            field.Name = "mode";
            field.Type = TType.I16;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Mode);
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
        StringBuilder __sb = new StringBuilder("RemoteControlSetMode_args(");
        bool __first = true;
        if (__isset.addr) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Addr: ");
          __sb.Append(Addr);
        }
        if (__isset.mode) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Mode: ");
          __sb.Append(Mode);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlSetMode_result : TBase
    {
      private RemoteControlInvalidParameters _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public RemoteControlInvalidParameters E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public RemoteControlSetMode_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new RemoteControlInvalidParameters();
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
          TStruct struc = new TStruct("RemoteControlSetMode_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("RemoteControlSetMode_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlGetMode_args : TBase
    {
      private short _addr;

      public short Addr
      {
        get
        {
          return _addr;
        }
        set
        {
          __isset.addr = true;
          this._addr = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool addr;
      }

      public RemoteControlGetMode_args()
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
                  Addr = iprot.ReadI16();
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
          TStruct struc = new TStruct("RemoteControlGetMode_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.addr) {
            field.Name = "addr";
            field.Type = TType.I16;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Addr);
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
        StringBuilder __sb = new StringBuilder("RemoteControlGetMode_args(");
        bool __first = true;
        if (__isset.addr) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Addr: ");
          __sb.Append(Addr);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlGetMode_result : TBase
    {
      private short _success;
      private ProcessInCriticalErrorState _e1;
      private ServiceLockTimeout _e2;

      public short Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
      }

      public RemoteControlGetMode_result()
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
              case 0:
                if (field.Type == TType.I16) {
                  Success = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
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
          TStruct struc = new TStruct("RemoteControlGetMode_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = TType.I16;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Success);
            oprot.WriteFieldEnd();
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("RemoteControlGetMode_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlSetActiveAddrs_args : TBase
    {
      private List<short> _addrs;

      public List<short> Addrs
      {
        get
        {
          return _addrs;
        }
        set
        {
          __isset.addrs = true;
          this._addrs = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool addrs;
      }

      public RemoteControlSetActiveAddrs_args()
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
                if (field.Type == TType.List) {
                  {
                    Addrs = new List<short>();
                    TList _list21 = iprot.ReadListBegin();
                    for( int _i22 = 0; _i22 < _list21.Count; ++_i22)
                    {
                      short _elem23;
                      _elem23 = iprot.ReadI16();
                      Addrs.Add(_elem23);
                    }
                    iprot.ReadListEnd();
                  }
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
          TStruct struc = new TStruct("RemoteControlSetActiveAddrs_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Addrs != null && __isset.addrs) {
            field.Name = "addrs";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new TList(TType.I16, Addrs.Count));
              foreach (short _iter24 in Addrs)
              {
                oprot.WriteI16(_iter24);
              }
              oprot.WriteListEnd();
            }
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
        StringBuilder __sb = new StringBuilder("RemoteControlSetActiveAddrs_args(");
        bool __first = true;
        if (Addrs != null && __isset.addrs) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Addrs: ");
          __sb.Append(Addrs);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlSetActiveAddrs_result : TBase
    {
      private RemoteControlInvalidParameters _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public RemoteControlInvalidParameters E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public RemoteControlSetActiveAddrs_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new RemoteControlInvalidParameters();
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
          TStruct struc = new TStruct("RemoteControlSetActiveAddrs_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("RemoteControlSetActiveAddrs_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlGetActiveAddrs_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public RemoteControlGetActiveAddrs_args()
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
          TStruct struc = new TStruct("RemoteControlGetActiveAddrs_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("RemoteControlGetActiveAddrs_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlGetActiveAddrs_result : TBase
    {
      private List<short> _success;
      private ProcessInCriticalErrorState _e1;
      private ServiceLockTimeout _e2;

      public List<short> Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
      }

      public RemoteControlGetActiveAddrs_result()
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
              case 0:
                if (field.Type == TType.List) {
                  {
                    Success = new List<short>();
                    TList _list25 = iprot.ReadListBegin();
                    for( int _i26 = 0; _i26 < _list25.Count; ++_i26)
                    {
                      short _elem27;
                      _elem27 = iprot.ReadI16();
                      Success.Add(_elem27);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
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
          TStruct struc = new TStruct("RemoteControlGetActiveAddrs_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                oprot.WriteListBegin(new TList(TType.I16, Success.Count));
                foreach (short _iter28 in Success)
                {
                  oprot.WriteI16(_iter28);
                }
                oprot.WriteListEnd();
              }
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("RemoteControlGetActiveAddrs_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlSetActiveFunctionModuleUID_args : TBase
    {
      private short _addr;
      private string _modUID;

      public short Addr
      {
        get
        {
          return _addr;
        }
        set
        {
          __isset.addr = true;
          this._addr = value;
        }
      }

      public string ModUID
      {
        get
        {
          return _modUID;
        }
        set
        {
          __isset.modUID = true;
          this._modUID = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool addr;
        public bool modUID;
      }

      public RemoteControlSetActiveFunctionModuleUID_args()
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
                  Addr = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  ModUID = iprot.ReadString();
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
          TStruct struc = new TStruct("RemoteControlSetActiveFunctionModuleUID_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.addr) {
            field.Name = "addr";
            field.Type = TType.I16;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Addr);
            oprot.WriteFieldEnd();
          }
          if (ModUID != null && __isset.modUID) {
            field.Name = "modUID";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(ModUID);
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
        StringBuilder __sb = new StringBuilder("RemoteControlSetActiveFunctionModuleUID_args(");
        bool __first = true;
        if (__isset.addr) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Addr: ");
          __sb.Append(Addr);
        }
        if (ModUID != null && __isset.modUID) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ModUID: ");
          __sb.Append(ModUID);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlSetActiveFunctionModuleUID_result : TBase
    {
      private RemoteControlInvalidParameters _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public RemoteControlInvalidParameters E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public RemoteControlSetActiveFunctionModuleUID_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new RemoteControlInvalidParameters();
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
          TStruct struc = new TStruct("RemoteControlSetActiveFunctionModuleUID_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("RemoteControlSetActiveFunctionModuleUID_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlGetActiveFunctionModuleUID_args : TBase
    {
      private short _addr;

      public short Addr
      {
        get
        {
          return _addr;
        }
        set
        {
          __isset.addr = true;
          this._addr = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool addr;
      }

      public RemoteControlGetActiveFunctionModuleUID_args()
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
                  Addr = iprot.ReadI16();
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
          TStruct struc = new TStruct("RemoteControlGetActiveFunctionModuleUID_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.addr) {
            field.Name = "addr";
            field.Type = TType.I16;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Addr);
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
        StringBuilder __sb = new StringBuilder("RemoteControlGetActiveFunctionModuleUID_args(");
        bool __first = true;
        if (__isset.addr) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Addr: ");
          __sb.Append(Addr);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlGetActiveFunctionModuleUID_result : TBase
    {
      private string _success;
      private RemoteControlInvalidParameters _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public string Success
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

      public RemoteControlInvalidParameters E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public RemoteControlGetActiveFunctionModuleUID_result()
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
              case 0:
                if (field.Type == TType.String) {
                  Success = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new RemoteControlInvalidParameters();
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
          TStruct struc = new TStruct("RemoteControlGetActiveFunctionModuleUID_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.String;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              oprot.WriteString(Success);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("RemoteControlGetActiveFunctionModuleUID_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlTriggerFrame_args : TBase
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

      public RemoteControlTriggerFrame_args()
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
          TStruct struc = new TStruct("RemoteControlTriggerFrame_args");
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
        StringBuilder __sb = new StringBuilder("RemoteControlTriggerFrame_args(");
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
    public partial class RemoteControlTriggerFrame_result : TBase
    {
      private RemoteControlInvalidParameters _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public RemoteControlInvalidParameters E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public RemoteControlTriggerFrame_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new RemoteControlInvalidParameters();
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
          TStruct struc = new TStruct("RemoteControlTriggerFrame_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("RemoteControlTriggerFrame_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RemoteControlSetProjectorIdxForSerial_args : TBase
    {
      private short _projectorIdx;
      private string _projectorSerial;

      public short ProjectorIdx
      {
        get
        {
          return _projectorIdx;
        }
        set
        {
          __isset.projectorIdx = true;
          this._projectorIdx = value;
        }
      }

      public string ProjectorSerial
      {
        get
        {
          return _projectorSerial;
        }
        set
        {
          __isset.projectorSerial = true;
          this._projectorSerial = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool projectorIdx;
        public bool projectorSerial;
      }

      public RemoteControlSetProjectorIdxForSerial_args()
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
                  ProjectorIdx = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  ProjectorSerial = iprot.ReadString();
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
          TStruct struc = new TStruct("RemoteControlSetProjectorIdxForSerial_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.projectorIdx) {
            field.Name = "projectorIdx";
            field.Type = TType.I16;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(ProjectorIdx);
            oprot.WriteFieldEnd();
          }
          if (ProjectorSerial != null && __isset.projectorSerial) {
            field.Name = "projectorSerial";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(ProjectorSerial);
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
        StringBuilder __sb = new StringBuilder("RemoteControlSetProjectorIdxForSerial_args(");
        bool __first = true;
        if (__isset.projectorIdx) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ProjectorIdx: ");
          __sb.Append(ProjectorIdx);
        }
        if (ProjectorSerial != null && __isset.projectorSerial) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ProjectorSerial: ");
          __sb.Append(ProjectorSerial);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    public partial class RemoteControlSetProjectorIdxForSerial_result : TBase
    {
      private RemoteControlInvalidParameters _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public RemoteControlInvalidParameters E1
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


      public Isset __isset;
      public RemoteControlSetProjectorIdxForSerial_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new RemoteControlInvalidParameters();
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
          TStruct struc = new TStruct("RemoteControlSetProjectorIdxForSerial_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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

    }


    [Serializable]
    public partial class setBufferVelocity_args : TBase
    {
      private int _dx;
      private int _dy;

      public int Dx
      {
        get
        {
          return _dx;
        }
        set
        {
          __isset.dx = true;
          this._dx = value;
        }
      }

      public int Dy
      {
        get
        {
          return _dy;
        }
        set
        {
          __isset.dy = true;
          this._dy = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool dx;
        public bool dy;
      }

      public setBufferVelocity_args()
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
                  Dx = iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.I32) {
                  Dy = iprot.ReadI32();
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
          TStruct struc = new TStruct("setBufferVelocity_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.dx) {
            field.Name = "dx";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Dx);
            oprot.WriteFieldEnd();
          }
          if (__isset.dy) {
            field.Name = "dy";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Dy);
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
        StringBuilder __sb = new StringBuilder("setBufferVelocity_args(");
        bool __first = true;
        if (__isset.dx) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Dx: ");
          __sb.Append(Dx);
        }
        if (__isset.dy) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Dy: ");
          __sb.Append(Dy);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setBufferVelocity_result : TBase
    {
      private ProcessInCriticalErrorState _e1;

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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
      }

      public setBufferVelocity_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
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
          TStruct struc = new TStruct("setBufferVelocity_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("setBufferVelocity_result(");
        bool __first = true;
        if (E1 != null && __isset.e1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E1: ");
          __sb.Append(E1== null ? "<null>" : E1.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    public partial class SetProperty_result : TBase
    {

      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("SetProperty_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("SetProperty_result(");
        bool __first = true;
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
    public partial class GetPropChildren_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public GetPropChildren_args()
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
          TStruct struc = new TStruct("GetPropChildren_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetPropChildren_args(");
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
    public partial class GetPropChildren_result : TBase
    {
      private List<string> _success;
      private PropertyNotFound _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public List<string> Success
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

      public PropertyNotFound E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public GetPropChildren_result()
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
              case 0:
                if (field.Type == TType.List) {
                  {
                    Success = new List<string>();
                    TList _list29 = iprot.ReadListBegin();
                    for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
                    {
                      string _elem31;
                      _elem31 = iprot.ReadString();
                      Success.Add(_elem31);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new PropertyNotFound();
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
          TStruct struc = new TStruct("GetPropChildren_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.List;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                oprot.WriteListBegin(new TList(TType.String, Success.Count));
                foreach (string _iter32 in Success)
                {
                  oprot.WriteString(_iter32);
                }
                oprot.WriteListEnd();
              }
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("GetPropChildren_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RegisterForChangedProperty_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public RegisterForChangedProperty_args()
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
          TStruct struc = new TStruct("RegisterForChangedProperty_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("RegisterForChangedProperty_args(");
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
    public partial class RegisterForChangedProperty_result : TBase
    {
      private PropertyNotFound _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public PropertyNotFound E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public RegisterForChangedProperty_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new PropertyNotFound();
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
          TStruct struc = new TStruct("RegisterForChangedProperty_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("RegisterForChangedProperty_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class UnRegisterForChangedProperty_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public UnRegisterForChangedProperty_args()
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
          TStruct struc = new TStruct("UnRegisterForChangedProperty_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("UnRegisterForChangedProperty_args(");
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


    public partial class UnRegisterForChangedProperty_result : TBase
    {
      private PropertyNotFound _e1;
      private PropertyNotRegisteredForAccessNotification _e2;
      private ClientNotRegisteredForPropertyAccessNotification _e3;
      private ProcessInCriticalErrorState _e4;
      private ServiceLockTimeout _e5;

      public PropertyNotFound E1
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

      public PropertyNotRegisteredForAccessNotification E2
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

      public ClientNotRegisteredForPropertyAccessNotification E3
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

      public ProcessInCriticalErrorState E4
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

      public ServiceLockTimeout E5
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
      public UnRegisterForChangedProperty_result()
      {
      }

    }


    [Serializable]
    public partial class updateProjection_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public updateProjection_args()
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
          TStruct struc = new TStruct("updateProjection_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("updateProjection_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class updateProjection_result : TBase
    {
      private InvalidProjectionCoordinate _e1;
      private ErrorInProjectorCommunication _e2;
      private ProcessInCriticalErrorState _e3;
      private ServiceLockTimeout _e4;

      public InvalidProjectionCoordinate E1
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

      public ErrorInProjectorCommunication E2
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

      public ProcessInCriticalErrorState E3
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

      public ServiceLockTimeout E4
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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public updateProjection_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new InvalidProjectionCoordinate();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ErrorInProjectorCommunication();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ProcessInCriticalErrorState();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ServiceLockTimeout();
                  E4.Read(iprot);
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
          TStruct struc = new TStruct("updateProjection_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("updateProjection_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class stopProjection_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public stopProjection_args()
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
          TStruct struc = new TStruct("stopProjection_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("stopProjection_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class stopProjection_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public stopProjection_result()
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
          TStruct struc = new TStruct("stopProjection_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("stopProjection_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    public partial class DisconnectClientEventChannel_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

    }


    public partial class DisconnectClientEventChannel_result : TBase
    {

      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("DisconnectClientEventChannel_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("DisconnectClientEventChannel_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class writeFile_args : TBase
    {
      private byte[] _data;
      private string _filename;

      public byte[] Data
      {
        get
        {
          return _data;
        }
        set
        {
          __isset.data = true;
          this._data = value;
        }
      }

      public string Filename
      {
        get
        {
          return _filename;
        }
        set
        {
          __isset.filename = true;
          this._filename = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool data;
        public bool filename;
      }

      public writeFile_args()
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
                  Data = iprot.ReadBinary();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  Filename = iprot.ReadString();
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
          TStruct struc = new TStruct("writeFile_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Data != null && __isset.data) {
            field.Name = "data";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteBinary(Data);
            oprot.WriteFieldEnd();
          }
          if (Filename != null && __isset.filename) {
            field.Name = "filename";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Filename);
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
        StringBuilder __sb = new StringBuilder("writeFile_args(");
        bool __first = true;
        if (Data != null && __isset.data) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Data: ");
          __sb.Append(Data);
        }
        if (Filename != null && __isset.filename) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Filename: ");
          __sb.Append(Filename);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class writeFile_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public writeFile_result()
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
          TStruct struc = new TStruct("writeFile_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("writeFile_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class loadLicense_args : TBase
    {
      private string _filename;

      public string Filename
      {
        get
        {
          return _filename;
        }
        set
        {
          __isset.filename = true;
          this._filename = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool filename;
      }

      public loadLicense_args()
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
                  Filename = iprot.ReadString();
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
          TStruct struc = new TStruct("loadLicense_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Filename != null && __isset.filename) {
            field.Name = "filename";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Filename);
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
        StringBuilder __sb = new StringBuilder("loadLicense_args(");
        bool __first = true;
        if (Filename != null && __isset.filename) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Filename: ");
          __sb.Append(Filename);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class loadLicense_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public loadLicense_result()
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
          TStruct struc = new TStruct("loadLicense_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("loadLicense_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class checkLicense_args : TBase
    {
      private string _licenseModule;

      public string LicenseModule
      {
        get
        {
          return _licenseModule;
        }
        set
        {
          __isset.licenseModule = true;
          this._licenseModule = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool licenseModule;
      }

      public checkLicense_args()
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
                  LicenseModule = iprot.ReadString();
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
          TStruct struc = new TStruct("checkLicense_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (LicenseModule != null && __isset.licenseModule) {
            field.Name = "licenseModule";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(LicenseModule);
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
        StringBuilder __sb = new StringBuilder("checkLicense_args(");
        bool __first = true;
        if (LicenseModule != null && __isset.licenseModule) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("LicenseModule: ");
          __sb.Append(LicenseModule);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class checkLicense_result : TBase
    {
      private bool _success;

      public bool Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public checkLicense_result()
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
              case 0:
                if (field.Type == TType.Bool) {
                  Success = iprot.ReadBool();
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
          TStruct struc = new TStruct("checkLicense_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            field.Name = "Success";
            field.Type = TType.Bool;
            field.ID = 0;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Success);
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
        StringBuilder __sb = new StringBuilder("checkLicense_result(");
        bool __first = true;
        if (__isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getLicenseInfo_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public getLicenseInfo_args()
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
          TStruct struc = new TStruct("getLicenseInfo_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("getLicenseInfo_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getLicenseInfo_result : TBase
    {
      private LicenseInfo _success;

      public LicenseInfo Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getLicenseInfo_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new LicenseInfo();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getLicenseInfo_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getLicenseInfo_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getLicenseValidity_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public getLicenseValidity_args()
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
          TStruct struc = new TStruct("getLicenseValidity_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("getLicenseValidity_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getLicenseValidity_result : TBase
    {
      private LicenseValidity _success;

      public LicenseValidity Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getLicenseValidity_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new LicenseValidity();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getLicenseValidity_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getLicenseValidity_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetPenColorMap_args : TBase
    {
      private Dictionary<short, RGBValue> _colorMap;

      public Dictionary<short, RGBValue> ColorMap
      {
        get
        {
          return _colorMap;
        }
        set
        {
          __isset.colorMap = true;
          this._colorMap = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool colorMap;
      }

      public SetPenColorMap_args()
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
                if (field.Type == TType.Map) {
                  {
                    ColorMap = new Dictionary<short, RGBValue>();
                    TMap _map33 = iprot.ReadMapBegin();
                    for( int _i34 = 0; _i34 < _map33.Count; ++_i34)
                    {
                      short _key35;
                      RGBValue _val36;
                      _key35 = iprot.ReadI16();
                      _val36 = new RGBValue();
                      _val36.Read(iprot);
                      ColorMap[_key35] = _val36;
                    }
                    iprot.ReadMapEnd();
                  }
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
          TStruct struc = new TStruct("SetPenColorMap_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (ColorMap != null && __isset.colorMap) {
            field.Name = "colorMap";
            field.Type = TType.Map;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteMapBegin(new TMap(TType.I16, TType.Struct, ColorMap.Count));
              foreach (short _iter37 in ColorMap.Keys)
              {
                oprot.WriteI16(_iter37);
                ColorMap[_iter37].Write(oprot);
              }
              oprot.WriteMapEnd();
            }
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
        StringBuilder __sb = new StringBuilder("SetPenColorMap_args(");
        bool __first = true;
        if (ColorMap != null && __isset.colorMap) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ColorMap: ");
          __sb.Append(ColorMap);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class SetPenColorMap_result : TBase
    {
      private ProcessInCriticalErrorState _e1;
      private ServiceLockTimeout _e2;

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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
      }

      public SetPenColorMap_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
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
          TStruct struc = new TStruct("SetPenColorMap_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("SetPenColorMap_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetPenColorMap_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public GetPenColorMap_args()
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
          TStruct struc = new TStruct("GetPenColorMap_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetPenColorMap_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class GetPenColorMap_result : TBase
    {
      private Dictionary<short, RGBValue> _success;
      private ProcessInCriticalErrorState _e1;
      private ServiceLockTimeout _e2;

      public Dictionary<short, RGBValue> Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
      }

      public GetPenColorMap_result()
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
              case 0:
                if (field.Type == TType.Map) {
                  {
                    Success = new Dictionary<short, RGBValue>();
                    TMap _map38 = iprot.ReadMapBegin();
                    for( int _i39 = 0; _i39 < _map38.Count; ++_i39)
                    {
                      short _key40;
                      RGBValue _val41;
                      _key40 = iprot.ReadI16();
                      _val41 = new RGBValue();
                      _val41.Read(iprot);
                      Success[_key40] = _val41;
                    }
                    iprot.ReadMapEnd();
                  }
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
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
          TStruct struc = new TStruct("GetPenColorMap_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Map;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              {
                oprot.WriteMapBegin(new TMap(TType.I16, TType.Struct, Success.Count));
                foreach (short _iter42 in Success.Keys)
                {
                  oprot.WriteI16(_iter42);
                  Success[_iter42].Write(oprot);
                }
                oprot.WriteMapEnd();
              }
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("GetPenColorMap_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getApiVersion_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public getApiVersion_args()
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
          TStruct struc = new TStruct("getApiVersion_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("getApiVersion_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getApiVersion_result : TBase
    {
      private Version _success;

      public Version Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getApiVersion_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new Version();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getApiVersion_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getApiVersion_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class Translate_args : TBase
    {
      private string _name;
      private double _dx;
      private double _dy;
      private double _dz;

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

      public double Dx
      {
        get
        {
          return _dx;
        }
        set
        {
          __isset.dx = true;
          this._dx = value;
        }
      }

      public double Dy
      {
        get
        {
          return _dy;
        }
        set
        {
          __isset.dy = true;
          this._dy = value;
        }
      }

      public double Dz
      {
        get
        {
          return _dz;
        }
        set
        {
          __isset.dz = true;
          this._dz = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool name;
        public bool dx;
        public bool dy;
        public bool dz;
      }

      public Translate_args()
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
                if (field.Type == TType.Double) {
                  Dx = iprot.ReadDouble();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Double) {
                  Dy = iprot.ReadDouble();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Double) {
                  Dz = iprot.ReadDouble();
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
          TStruct struc = new TStruct("Translate_args");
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
          if (__isset.dx) {
            field.Name = "dx";
            field.Type = TType.Double;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(Dx);
            oprot.WriteFieldEnd();
          }
          if (__isset.dy) {
            field.Name = "dy";
            field.Type = TType.Double;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(Dy);
            oprot.WriteFieldEnd();
          }
          if (__isset.dz) {
            field.Name = "dz";
            field.Type = TType.Double;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(Dz);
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
        StringBuilder __sb = new StringBuilder("Translate_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          __sb.Append(Name);
        }
        if (__isset.dx) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Dx: ");
          __sb.Append(Dx);
        }
        if (__isset.dy) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Dy: ");
          __sb.Append(Dy);
        }
        if (__isset.dz) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Dz: ");
          __sb.Append(Dz);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class Translate_result : TBase
    {
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public Translate_result()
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
          TStruct struc = new TStruct("Translate_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("Translate_result(");
        bool __first = true;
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
    public partial class Rotate_args : TBase
    {
      private string _name;
      private double _xRotationDegree;
      private double _yRotationDegree;
      private double _zRotationDegree;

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

      public double XRotationDegree
      {
        get
        {
          return _xRotationDegree;
        }
        set
        {
          __isset.xRotationDegree = true;
          this._xRotationDegree = value;
        }
      }

      public double YRotationDegree
      {
        get
        {
          return _yRotationDegree;
        }
        set
        {
          __isset.yRotationDegree = true;
          this._yRotationDegree = value;
        }
      }

      public double ZRotationDegree
      {
        get
        {
          return _zRotationDegree;
        }
        set
        {
          __isset.zRotationDegree = true;
          this._zRotationDegree = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool name;
        public bool xRotationDegree;
        public bool yRotationDegree;
        public bool zRotationDegree;
      }

      public Rotate_args()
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
                if (field.Type == TType.Double) {
                  XRotationDegree = iprot.ReadDouble();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Double) {
                  YRotationDegree = iprot.ReadDouble();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Double) {
                  ZRotationDegree = iprot.ReadDouble();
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
          TStruct struc = new TStruct("Rotate_args");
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
          if (__isset.xRotationDegree) {
            field.Name = "xRotationDegree";
            field.Type = TType.Double;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(XRotationDegree);
            oprot.WriteFieldEnd();
          }
          if (__isset.yRotationDegree) {
            field.Name = "yRotationDegree";
            field.Type = TType.Double;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(YRotationDegree);
            oprot.WriteFieldEnd();
          }
          if (__isset.zRotationDegree) {
            field.Name = "zRotationDegree";
            field.Type = TType.Double;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(ZRotationDegree);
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
        StringBuilder __sb = new StringBuilder("Rotate_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          __sb.Append(Name);
        }
        if (__isset.xRotationDegree) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("XRotationDegree: ");
          __sb.Append(XRotationDegree);
        }
        if (__isset.yRotationDegree) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("YRotationDegree: ");
          __sb.Append(YRotationDegree);
        }
        if (__isset.zRotationDegree) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ZRotationDegree: ");
          __sb.Append(ZRotationDegree);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class Rotate_result : TBase
    {
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public Rotate_result()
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
          TStruct struc = new TStruct("Rotate_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("Rotate_result(");
        bool __first = true;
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
    public partial class RotateAroundReference_args : TBase
    {
      private string _name;
      private double _xRotationDegree;
      private double _yRotationDegree;
      private double _zRotationDegree;
      private Vector3D _rotationCenter;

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

      public double XRotationDegree
      {
        get
        {
          return _xRotationDegree;
        }
        set
        {
          __isset.xRotationDegree = true;
          this._xRotationDegree = value;
        }
      }

      public double YRotationDegree
      {
        get
        {
          return _yRotationDegree;
        }
        set
        {
          __isset.yRotationDegree = true;
          this._yRotationDegree = value;
        }
      }

      public double ZRotationDegree
      {
        get
        {
          return _zRotationDegree;
        }
        set
        {
          __isset.zRotationDegree = true;
          this._zRotationDegree = value;
        }
      }

      public Vector3D RotationCenter
      {
        get
        {
          return _rotationCenter;
        }
        set
        {
          __isset.rotationCenter = true;
          this._rotationCenter = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool name;
        public bool xRotationDegree;
        public bool yRotationDegree;
        public bool zRotationDegree;
        public bool rotationCenter;
      }

      public RotateAroundReference_args()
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
                if (field.Type == TType.Double) {
                  XRotationDegree = iprot.ReadDouble();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Double) {
                  YRotationDegree = iprot.ReadDouble();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Double) {
                  ZRotationDegree = iprot.ReadDouble();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  RotationCenter = new Vector3D();
                  RotationCenter.Read(iprot);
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
          TStruct struc = new TStruct("RotateAroundReference_args");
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
          if (__isset.xRotationDegree) {
            field.Name = "xRotationDegree";
            field.Type = TType.Double;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(XRotationDegree);
            oprot.WriteFieldEnd();
          }
          if (__isset.yRotationDegree) {
            field.Name = "yRotationDegree";
            field.Type = TType.Double;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(YRotationDegree);
            oprot.WriteFieldEnd();
          }
          if (__isset.zRotationDegree) {
            field.Name = "zRotationDegree";
            field.Type = TType.Double;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(ZRotationDegree);
            oprot.WriteFieldEnd();
          }
          if (RotationCenter != null && __isset.rotationCenter) {
            field.Name = "rotationCenter";
            field.Type = TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            RotationCenter.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("RotateAroundReference_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          __sb.Append(Name);
        }
        if (__isset.xRotationDegree) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("XRotationDegree: ");
          __sb.Append(XRotationDegree);
        }
        if (__isset.yRotationDegree) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("YRotationDegree: ");
          __sb.Append(YRotationDegree);
        }
        if (__isset.zRotationDegree) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ZRotationDegree: ");
          __sb.Append(ZRotationDegree);
        }
        if (RotationCenter != null && __isset.rotationCenter) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("RotationCenter: ");
          __sb.Append(RotationCenter== null ? "<null>" : RotationCenter.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class RotateAroundReference_result : TBase
    {
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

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
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      public RotateAroundReference_result()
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
          TStruct struc = new TStruct("RotateAroundReference_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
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
        StringBuilder __sb = new StringBuilder("RotateAroundReference_result(");
        bool __first = true;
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
    public partial class Scale_args : TBase
    {
      private string _name;
      private double _scaleFactor;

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

      public double ScaleFactor
      {
        get
        {
          return _scaleFactor;
        }
        set
        {
          __isset.scaleFactor = true;
          this._scaleFactor = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool name;
        public bool scaleFactor;
      }

      public Scale_args()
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
                if (field.Type == TType.Double) {
                  ScaleFactor = iprot.ReadDouble();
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
          TStruct struc = new TStruct("Scale_args");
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
          if (__isset.scaleFactor) {
            field.Name = "scaleFactor";
            field.Type = TType.Double;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(ScaleFactor);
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
        StringBuilder __sb = new StringBuilder("Scale_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          __sb.Append(Name);
        }
        if (__isset.scaleFactor) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ScaleFactor: ");
          __sb.Append(ScaleFactor);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    public partial class Scale_result : TBase
    {
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;
      private InvalidTransformParam _e6;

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

      public InvalidTransformParam E6
      {
        get
        {
          return _e6;
        }
        set
        {
          __isset.e6 = true;
          this._e6 = value;
        }
      }


      public Isset __isset;
      public Scale_result()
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
              case 6:
                if (field.Type == TType.Struct) {
                  E6 = new InvalidTransformParam();
                  E6.Read(iprot);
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
          TStruct struc = new TStruct("Scale_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
              field.Type = TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              E5.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e6) {
            if (E6 != null) {
              field.Name = "E6";
              field.Type = TType.Struct;
              field.ID = 6;
              oprot.WriteFieldBegin(field);
              E6.Write(oprot);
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


    public partial class ApplyTransformation_args : TBase
    {

      [Serializable]
      public struct Isset
      {
        public bool name;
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
          TStruct struc = new TStruct("ApplyTransformation_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("ApplyTransformation_args(");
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
    public partial class getSignalCollectorParameters_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public getSignalCollectorParameters_args()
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
          TStruct struc = new TStruct("getSignalCollectorParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("getSignalCollectorParameters_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getSignalCollectorParameters_result : TBase
    {
      private SignalCollectorParameters _success;
      private PropertyNotFound _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public SignalCollectorParameters Success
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

      public PropertyNotFound E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public getSignalCollectorParameters_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new SignalCollectorParameters();
                  Success.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new PropertyNotFound();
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
          TStruct struc = new TStruct("getSignalCollectorParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("getSignalCollectorParameters_result(");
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setSignalCollectorParameters_args : TBase
    {
      private SignalCollectorParameters _parameters;

      public SignalCollectorParameters Parameters
      {
        get
        {
          return _parameters;
        }
        set
        {
          __isset.parameters = true;
          this._parameters = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool parameters;
      }

      public setSignalCollectorParameters_args()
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
                if (field.Type == TType.Struct) {
                  Parameters = new SignalCollectorParameters();
                  Parameters.Read(iprot);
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
          TStruct struc = new TStruct("setSignalCollectorParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Parameters != null && __isset.parameters) {
            field.Name = "parameters";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Parameters.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("setSignalCollectorParameters_args(");
        bool __first = true;
        if (Parameters != null && __isset.parameters) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Parameters: ");
          __sb.Append(Parameters== null ? "<null>" : Parameters.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setSignalCollectorParameters_result : TBase
    {
      private PropertyNotFound _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public PropertyNotFound E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public setSignalCollectorParameters_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new PropertyNotFound();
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
          TStruct struc = new TStruct("setSignalCollectorParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("setSignalCollectorParameters_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class activateRemoteControl_args : TBase
    {
      private bool _activate;

      public bool Activate
      {
        get
        {
          return _activate;
        }
        set
        {
          __isset.activate = true;
          this._activate = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool activate;
      }

      public activateRemoteControl_args()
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
                if (field.Type == TType.Bool) {
                  Activate = iprot.ReadBool();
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
          TStruct struc = new TStruct("activateRemoteControl_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.activate) {
            field.Name = "activate";
            field.Type = TType.Bool;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Activate);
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
        StringBuilder __sb = new StringBuilder("activateRemoteControl_args(");
        bool __first = true;
        if (__isset.activate) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Activate: ");
          __sb.Append(Activate);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class activateRemoteControl_result : TBase
    {
      private PropertyNotFound _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public PropertyNotFound E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public activateRemoteControl_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new PropertyNotFound();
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
          TStruct struc = new TStruct("activateRemoteControl_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("activateRemoteControl_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class activateReflectionDetection_args : TBase
    {
      private bool _activate;

      public bool Activate
      {
        get
        {
          return _activate;
        }
        set
        {
          __isset.activate = true;
          this._activate = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool activate;
      }

      public activateReflectionDetection_args()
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
                if (field.Type == TType.Bool) {
                  Activate = iprot.ReadBool();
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
          TStruct struc = new TStruct("activateReflectionDetection_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (__isset.activate) {
            field.Name = "activate";
            field.Type = TType.Bool;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Activate);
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
        StringBuilder __sb = new StringBuilder("activateReflectionDetection_args(");
        bool __first = true;
        if (__isset.activate) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Activate: ");
          __sb.Append(Activate);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class activateReflectionDetection_result : TBase
    {
      private PropertyNotFound _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;

      public PropertyNotFound E1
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool e1;
        public bool e2;
        public bool e3;
      }

      public activateReflectionDetection_result()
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
                if (field.Type == TType.Struct) {
                  E1 = new PropertyNotFound();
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
          TStruct struc = new TStruct("activateReflectionDetection_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
              }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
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
        StringBuilder __sb = new StringBuilder("activateReflectionDetection_result(");
        bool __first = true;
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
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getProjectorConnectionParameters_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public getProjectorConnectionParameters_args()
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
          TStruct struc = new TStruct("getProjectorConnectionParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("getProjectorConnectionParameters_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getProjectorConnectionParameters_result : TBase
    {
      private ProjectorConnectionParameters _success;

      public ProjectorConnectionParameters Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getProjectorConnectionParameters_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new ProjectorConnectionParameters();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getProjectorConnectionParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getProjectorConnectionParameters_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setProjectorConnectionParameters_args : TBase
    {
      private ProjectorConnectionParameters _parameters;

      public ProjectorConnectionParameters Parameters
      {
        get
        {
          return _parameters;
        }
        set
        {
          __isset.parameters = true;
          this._parameters = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool parameters;
      }

      public setProjectorConnectionParameters_args()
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
                if (field.Type == TType.Struct) {
                  Parameters = new ProjectorConnectionParameters();
                  Parameters.Read(iprot);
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
          TStruct struc = new TStruct("setProjectorConnectionParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Parameters != null && __isset.parameters) {
            field.Name = "parameters";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Parameters.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("setProjectorConnectionParameters_args(");
        bool __first = true;
        if (Parameters != null && __isset.parameters) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Parameters: ");
          __sb.Append(Parameters== null ? "<null>" : Parameters.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setProjectorConnectionParameters_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public setProjectorConnectionParameters_result()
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
          TStruct struc = new TStruct("setProjectorConnectionParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setProjectorConnectionParameters_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getGlobalProjectionParameters_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public getGlobalProjectionParameters_args()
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
          TStruct struc = new TStruct("getGlobalProjectionParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("getGlobalProjectionParameters_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getGlobalProjectionParameters_result : TBase
    {
      private GlobalProjectionParameters _success;

      public GlobalProjectionParameters Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getGlobalProjectionParameters_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new GlobalProjectionParameters();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getGlobalProjectionParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getGlobalProjectionParameters_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getGlobalProjectionDefaults_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public getGlobalProjectionDefaults_args()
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
          TStruct struc = new TStruct("getGlobalProjectionDefaults_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("getGlobalProjectionDefaults_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getGlobalProjectionDefaults_result : TBase
    {
      private GlobalProjectionParameters _success;

      public GlobalProjectionParameters Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getGlobalProjectionDefaults_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new GlobalProjectionParameters();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getGlobalProjectionDefaults_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getGlobalProjectionDefaults_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setGlobalProjectionParameters_args : TBase
    {
      private GlobalProjectionParameters _parameters;

      public GlobalProjectionParameters Parameters
      {
        get
        {
          return _parameters;
        }
        set
        {
          __isset.parameters = true;
          this._parameters = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool parameters;
      }

      public setGlobalProjectionParameters_args()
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
                if (field.Type == TType.Struct) {
                  Parameters = new GlobalProjectionParameters();
                  Parameters.Read(iprot);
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
          TStruct struc = new TStruct("setGlobalProjectionParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Parameters != null && __isset.parameters) {
            field.Name = "parameters";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Parameters.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("setGlobalProjectionParameters_args(");
        bool __first = true;
        if (Parameters != null && __isset.parameters) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Parameters: ");
          __sb.Append(Parameters== null ? "<null>" : Parameters.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setGlobalProjectionParameters_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public setGlobalProjectionParameters_result()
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
          TStruct struc = new TStruct("setGlobalProjectionParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setGlobalProjectionParameters_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getProjectionParameters_args : TBase
    {
      private string _projector;

      public string Projector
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool projector;
      }

      public getProjectionParameters_args()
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
                  Projector = iprot.ReadString();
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
          TStruct struc = new TStruct("getProjectionParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Projector != null && __isset.projector) {
            field.Name = "projector";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Projector);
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
        StringBuilder __sb = new StringBuilder("getProjectionParameters_args(");
        bool __first = true;
        if (Projector != null && __isset.projector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Projector: ");
          __sb.Append(Projector);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getProjectionParameters_result : TBase
    {
      private ProjectionParameters _success;

      public ProjectionParameters Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getProjectionParameters_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new ProjectionParameters();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getProjectionParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getProjectionParameters_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getProjectionDefaults_args : TBase
    {
      private string _projector;

      public string Projector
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool projector;
      }

      public getProjectionDefaults_args()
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
                  Projector = iprot.ReadString();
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
          TStruct struc = new TStruct("getProjectionDefaults_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Projector != null && __isset.projector) {
            field.Name = "projector";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Projector);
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
        StringBuilder __sb = new StringBuilder("getProjectionDefaults_args(");
        bool __first = true;
        if (Projector != null && __isset.projector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Projector: ");
          __sb.Append(Projector);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getProjectionDefaults_result : TBase
    {
      private ProjectionParameters _success;

      public ProjectionParameters Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getProjectionDefaults_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new ProjectionParameters();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getProjectionDefaults_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getProjectionDefaults_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setProjectionParameters_args : TBase
    {
      private ProjectionParameters _parameters;
      private string _projector;

      public ProjectionParameters Parameters
      {
        get
        {
          return _parameters;
        }
        set
        {
          __isset.parameters = true;
          this._parameters = value;
        }
      }

      public string Projector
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool parameters;
        public bool projector;
      }

      public setProjectionParameters_args()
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
                if (field.Type == TType.Struct) {
                  Parameters = new ProjectionParameters();
                  Parameters.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  Projector = iprot.ReadString();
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
          TStruct struc = new TStruct("setProjectionParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Parameters != null && __isset.parameters) {
            field.Name = "parameters";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Parameters.Write(oprot);
            oprot.WriteFieldEnd();
          }
          if (Projector != null && __isset.projector) {
            field.Name = "projector";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Projector);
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
        StringBuilder __sb = new StringBuilder("setProjectionParameters_args(");
        bool __first = true;
        if (Parameters != null && __isset.parameters) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Parameters: ");
          __sb.Append(Parameters== null ? "<null>" : Parameters.ToString());
        }
        if (Projector != null && __isset.projector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Projector: ");
          __sb.Append(Projector);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setProjectionParameters_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public setProjectionParameters_result()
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
          TStruct struc = new TStruct("setProjectionParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setProjectionParameters_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class projectMarkers_args : TBase
    {
      private string _projector;
      private List<Vector2D> _positions;
      private List<MarkerType> _types;
      private List<int> _sizes;

      public string Projector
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

      public List<Vector2D> Positions
      {
        get
        {
          return _positions;
        }
        set
        {
          __isset.positions = true;
          this._positions = value;
        }
      }

      public List<MarkerType> Types
      {
        get
        {
          return _types;
        }
        set
        {
          __isset.types = true;
          this._types = value;
        }
      }

      public List<int> Sizes
      {
        get
        {
          return _sizes;
        }
        set
        {
          __isset.sizes = true;
          this._sizes = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool projector;
        public bool positions;
        public bool types;
        public bool sizes;
      }

      public projectMarkers_args()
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
                  Projector = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.List) {
                  {
                    Positions = new List<Vector2D>();
                    TList _list43 = iprot.ReadListBegin();
                    for( int _i44 = 0; _i44 < _list43.Count; ++_i44)
                    {
                      Vector2D _elem45;
                      _elem45 = new Vector2D();
                      _elem45.Read(iprot);
                      Positions.Add(_elem45);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.List) {
                  {
                    Types = new List<MarkerType>();
                    TList _list46 = iprot.ReadListBegin();
                    for( int _i47 = 0; _i47 < _list46.Count; ++_i47)
                    {
                      MarkerType _elem48;
                      _elem48 = (MarkerType)iprot.ReadI32();
                      Types.Add(_elem48);
                    }
                    iprot.ReadListEnd();
                  }
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.List) {
                  {
                    Sizes = new List<int>();
                    TList _list49 = iprot.ReadListBegin();
                    for( int _i50 = 0; _i50 < _list49.Count; ++_i50)
                    {
                      int _elem51;
                      _elem51 = iprot.ReadI32();
                      Sizes.Add(_elem51);
                    }
                    iprot.ReadListEnd();
                  }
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
          TStruct struc = new TStruct("projectMarkers_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Projector != null && __isset.projector) {
            field.Name = "projector";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Projector);
            oprot.WriteFieldEnd();
          }
          if (Positions != null && __isset.positions) {
            field.Name = "positions";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new TList(TType.Struct, Positions.Count));
              foreach (Vector2D _iter52 in Positions)
              {
                _iter52.Write(oprot);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
          if (Types != null && __isset.types) {
            field.Name = "types";
            field.Type = TType.List;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new TList(TType.I32, Types.Count));
              foreach (MarkerType _iter53 in Types)
              {
                oprot.WriteI32((int)_iter53);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
          if (Sizes != null && __isset.sizes) {
            field.Name = "sizes";
            field.Type = TType.List;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteListBegin(new TList(TType.I32, Sizes.Count));
              foreach (int _iter54 in Sizes)
              {
                oprot.WriteI32(_iter54);
              }
              oprot.WriteListEnd();
            }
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
        StringBuilder __sb = new StringBuilder("projectMarkers_args(");
        bool __first = true;
        if (Projector != null && __isset.projector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Projector: ");
          __sb.Append(Projector);
        }
        if (Positions != null && __isset.positions) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Positions: ");
          __sb.Append(Positions);
        }
        if (Types != null && __isset.types) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Types: ");
          __sb.Append(Types);
        }
        if (Sizes != null && __isset.sizes) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Sizes: ");
          __sb.Append(Sizes);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class projectMarkers_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public projectMarkers_result()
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
          TStruct struc = new TStruct("projectMarkers_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("projectMarkers_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setCoordinateSystem_args : TBase
    {
      private CoordinateSystem _coordinateSystem;

      public CoordinateSystem CoordinateSystem
      {
        get
        {
          return _coordinateSystem;
        }
        set
        {
          __isset.coordinateSystem = true;
          this._coordinateSystem = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool coordinateSystem;
      }

      public setCoordinateSystem_args()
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
                if (field.Type == TType.Struct) {
                  CoordinateSystem = new CoordinateSystem();
                  CoordinateSystem.Read(iprot);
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
          TStruct struc = new TStruct("setCoordinateSystem_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (CoordinateSystem != null && __isset.coordinateSystem) {
            field.Name = "coordinateSystem";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            CoordinateSystem.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("setCoordinateSystem_args(");
        bool __first = true;
        if (CoordinateSystem != null && __isset.coordinateSystem) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("CoordinateSystem: ");
          __sb.Append(CoordinateSystem== null ? "<null>" : CoordinateSystem.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setCoordinateSystem_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public setCoordinateSystem_result()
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
          TStruct struc = new TStruct("setCoordinateSystem_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setCoordinateSystem_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getCoordinateSystem_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public getCoordinateSystem_args()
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
          TStruct struc = new TStruct("getCoordinateSystem_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("getCoordinateSystem_args(");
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
    public partial class getCoordinateSystem_result : TBase
    {
      private CoordinateSystem _success;

      public CoordinateSystem Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getCoordinateSystem_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new CoordinateSystem();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getCoordinateSystem_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getCoordinateSystem_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class calculateProjectorSetup_args : TBase
    {
      private string _coordinateSystem;
      private string _projector;
      private Dictionary<string, Vector2D> _positions;

      public string CoordinateSystem
      {
        get
        {
          return _coordinateSystem;
        }
        set
        {
          __isset.coordinateSystem = true;
          this._coordinateSystem = value;
        }
      }

      public string Projector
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

      public Dictionary<string, Vector2D> Positions
      {
        get
        {
          return _positions;
        }
        set
        {
          __isset.positions = true;
          this._positions = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool coordinateSystem;
        public bool projector;
        public bool positions;
      }

      public calculateProjectorSetup_args()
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
                  CoordinateSystem = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  Projector = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Map) {
                  {
                    Positions = new Dictionary<string, Vector2D>();
                    TMap _map55 = iprot.ReadMapBegin();
                    for( int _i56 = 0; _i56 < _map55.Count; ++_i56)
                    {
                      string _key57;
                      Vector2D _val58;
                      _key57 = iprot.ReadString();
                      _val58 = new Vector2D();
                      _val58.Read(iprot);
                      Positions[_key57] = _val58;
                    }
                    iprot.ReadMapEnd();
                  }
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
          TStruct struc = new TStruct("calculateProjectorSetup_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (CoordinateSystem != null && __isset.coordinateSystem) {
            field.Name = "coordinateSystem";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(CoordinateSystem);
            oprot.WriteFieldEnd();
          }
          if (Projector != null && __isset.projector) {
            field.Name = "projector";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Projector);
            oprot.WriteFieldEnd();
          }
          if (Positions != null && __isset.positions) {
            field.Name = "positions";
            field.Type = TType.Map;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Positions.Count));
              foreach (string _iter59 in Positions.Keys)
              {
                oprot.WriteString(_iter59);
                Positions[_iter59].Write(oprot);
              }
              oprot.WriteMapEnd();
            }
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
        StringBuilder __sb = new StringBuilder("calculateProjectorSetup_args(");
        bool __first = true;
        if (CoordinateSystem != null && __isset.coordinateSystem) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("CoordinateSystem: ");
          __sb.Append(CoordinateSystem);
        }
        if (Projector != null && __isset.projector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Projector: ");
          __sb.Append(Projector);
        }
        if (Positions != null && __isset.positions) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Positions: ");
          __sb.Append(Positions);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class calculateProjectorSetup_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public calculateProjectorSetup_result()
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
          TStruct struc = new TStruct("calculateProjectorSetup_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("calculateProjectorSetup_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setDriftCompensation_args : TBase
    {
      private DriftCompensation _data;

      public DriftCompensation Data
      {
        get
        {
          return _data;
        }
        set
        {
          __isset.data = true;
          this._data = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool data;
      }

      public setDriftCompensation_args()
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
                if (field.Type == TType.Struct) {
                  Data = new DriftCompensation();
                  Data.Read(iprot);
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
          TStruct struc = new TStruct("setDriftCompensation_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Data != null && __isset.data) {
            field.Name = "data";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Data.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("setDriftCompensation_args(");
        bool __first = true;
        if (Data != null && __isset.data) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Data: ");
          __sb.Append(Data== null ? "<null>" : Data.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setDriftCompensation_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public setDriftCompensation_result()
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
          TStruct struc = new TStruct("setDriftCompensation_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setDriftCompensation_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getDriftCompensation_args : TBase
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
      [Serializable]
      public struct Isset
      {
        public bool name;
      }

      public getDriftCompensation_args()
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
          TStruct struc = new TStruct("getDriftCompensation_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("getDriftCompensation_args(");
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
    public partial class getDriftCompensation_result : TBase
    {
      private DriftCompensation _success;

      public DriftCompensation Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getDriftCompensation_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new DriftCompensation();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getDriftCompensation_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getDriftCompensation_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class calculateDriftCompensation_args : TBase
    {
      private string _name;
      private Dictionary<string, Vector2D> _positions;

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

      public Dictionary<string, Vector2D> Positions
      {
        get
        {
          return _positions;
        }
        set
        {
          __isset.positions = true;
          this._positions = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool name;
        public bool positions;
      }

      public calculateDriftCompensation_args()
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
                if (field.Type == TType.Map) {
                  {
                    Positions = new Dictionary<string, Vector2D>();
                    TMap _map60 = iprot.ReadMapBegin();
                    for( int _i61 = 0; _i61 < _map60.Count; ++_i61)
                    {
                      string _key62;
                      Vector2D _val63;
                      _key62 = iprot.ReadString();
                      _val63 = new Vector2D();
                      _val63.Read(iprot);
                      Positions[_key62] = _val63;
                    }
                    iprot.ReadMapEnd();
                  }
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
          TStruct struc = new TStruct("calculateDriftCompensation_args");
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
          if (Positions != null && __isset.positions) {
            field.Name = "positions";
            field.Type = TType.Map;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            {
              oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Positions.Count));
              foreach (string _iter64 in Positions.Keys)
              {
                oprot.WriteString(_iter64);
                Positions[_iter64].Write(oprot);
              }
              oprot.WriteMapEnd();
            }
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
        StringBuilder __sb = new StringBuilder("calculateDriftCompensation_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          __sb.Append(Name);
        }
        if (Positions != null && __isset.positions) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Positions: ");
          __sb.Append(Positions);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class calculateDriftCompensation_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public calculateDriftCompensation_result()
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
          TStruct struc = new TStruct("calculateDriftCompensation_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("calculateDriftCompensation_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setPointSearchParameters_args : TBase
    {
      private PointSearchParameters _parameters;

      public PointSearchParameters Parameters
      {
        get
        {
          return _parameters;
        }
        set
        {
          __isset.parameters = true;
          this._parameters = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool parameters;
      }

      public setPointSearchParameters_args()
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
                if (field.Type == TType.Struct) {
                  Parameters = new PointSearchParameters();
                  Parameters.Read(iprot);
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
          TStruct struc = new TStruct("setPointSearchParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Parameters != null && __isset.parameters) {
            field.Name = "parameters";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Parameters.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("setPointSearchParameters_args(");
        bool __first = true;
        if (Parameters != null && __isset.parameters) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Parameters: ");
          __sb.Append(Parameters== null ? "<null>" : Parameters.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class setPointSearchParameters_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public setPointSearchParameters_result()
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
          TStruct struc = new TStruct("setPointSearchParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setPointSearchParameters_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getPointSearchParameters_args : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public getPointSearchParameters_args()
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
          TStruct struc = new TStruct("getPointSearchParameters_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("getPointSearchParameters_args(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getPointSearchParameters_result : TBase
    {
      private PointSearchParameters _success;

      public PointSearchParameters Success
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool success;
      }

      public getPointSearchParameters_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new PointSearchParameters();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getPointSearchParameters_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("getPointSearchParameters_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class startPointSearch_args : TBase
    {
      private string _projector;
      private Vector2D _position;
      private PointSearchParameters _options;

      public string Projector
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

      public Vector2D Position
      {
        get
        {
          return _position;
        }
        set
        {
          __isset.position = true;
          this._position = value;
        }
      }

      public PointSearchParameters Options
      {
        get
        {
          return _options;
        }
        set
        {
          __isset.options = true;
          this._options = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool projector;
        public bool position;
        public bool options;
      }

      public startPointSearch_args()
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
                  Projector = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  Position = new Vector2D();
                  Position.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  Options = new PointSearchParameters();
                  Options.Read(iprot);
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
          TStruct struc = new TStruct("startPointSearch_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Projector != null && __isset.projector) {
            field.Name = "projector";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Projector);
            oprot.WriteFieldEnd();
          }
          if (Position != null && __isset.position) {
            field.Name = "position";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Position.Write(oprot);
            oprot.WriteFieldEnd();
          }
          if (Options != null && __isset.options) {
            field.Name = "options";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            Options.Write(oprot);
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
        StringBuilder __sb = new StringBuilder("startPointSearch_args(");
        bool __first = true;
        if (Projector != null && __isset.projector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Projector: ");
          __sb.Append(Projector);
        }
        if (Position != null && __isset.position) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Position: ");
          __sb.Append(Position== null ? "<null>" : Position.ToString());
        }
        if (Options != null && __isset.options) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Options: ");
          __sb.Append(Options== null ? "<null>" : Options.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class startPointSearch_result : TBase
    {


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
      }

      public startPointSearch_result()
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
          TStruct struc = new TStruct("startPointSearch_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("startPointSearch_result(");
        bool __first = true;
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class getPointSearchResult_args : TBase
    {
      private string _projector;

      public string Projector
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


      public Isset __isset;
      [Serializable]
      public struct Isset
      {
        public bool projector;
      }

      public getPointSearchResult_args()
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
                  Projector = iprot.ReadString();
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
          TStruct struc = new TStruct("getPointSearchResult_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Projector != null && __isset.projector) {
            field.Name = "projector";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Projector);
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
        StringBuilder __sb = new StringBuilder("getPointSearchResult_args(");
        bool __first = true;
        if (Projector != null && __isset.projector) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Projector: ");
          __sb.Append(Projector);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    public partial class getPointSearchResult_result : TBase
    {
      private PointSearchResult _success;

      public PointSearchResult Success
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


      public Isset __isset;
      public getPointSearchResult_result()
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
              case 0:
                if (field.Type == TType.Struct) {
                  Success = new PointSearchResult();
                  Success.Read(iprot);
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
          TStruct struc = new TStruct("getPointSearchResult_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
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
}
