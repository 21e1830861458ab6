#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{

  [Serializable]
  public partial class DriftCompensation : TBase
  {
    private string _name;
    private string _coordinateSystem;
    private Dictionary<string, Vector3D> _referencePoints;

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

    public Dictionary<string, Vector3D> ReferencePoints
    {
      get
      {
        return _referencePoints;
      }
      set
      {
        __isset.referencePoints = true;
        this._referencePoints = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool name;
      public bool coordinateSystem;
      public bool referencePoints;
    }

    public DriftCompensation()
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
                CoordinateSystem = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Map) {
                {
                  ReferencePoints = new Dictionary<string, Vector3D>();
                  TMap _map78 = iprot.ReadMapBegin();
                  for( int _i79 = 0; _i79 < _map78.Count; ++_i79)
                  {
                    string _key80;
                    Vector3D _val81;
                    _key80 = iprot.ReadString();
                    _val81 = new Vector3D();
                    _val81.Read(iprot);
                    ReferencePoints[_key80] = _val81;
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
        TStruct struc = new TStruct("DriftCompensation");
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
        if (CoordinateSystem != null && __isset.coordinateSystem) {
          field.Name = "coordinateSystem";
          field.Type = TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(CoordinateSystem);
          oprot.WriteFieldEnd();
        }
        if (ReferencePoints != null && __isset.referencePoints) {
          field.Name = "referencePoints";
          field.Type = TType.Map;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, ReferencePoints.Count));
            foreach (string _iter82 in ReferencePoints.Keys)
            {
              oprot.WriteString(_iter82);
              ReferencePoints[_iter82].Write(oprot);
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
      StringBuilder __sb = new StringBuilder("DriftCompensation(");
      bool __first = true;
      if (Name != null && __isset.name) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Name: ");
        __sb.Append(Name);
      }
      if (CoordinateSystem != null && __isset.coordinateSystem) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CoordinateSystem: ");
        __sb.Append(CoordinateSystem);
      }
      if (ReferencePoints != null && __isset.referencePoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReferencePoints: ");
        __sb.Append(ReferencePoints);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
