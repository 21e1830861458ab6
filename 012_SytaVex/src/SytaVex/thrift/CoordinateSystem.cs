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
  public partial class CoordinateSystem : TBase
  {
    private string _name;
    private Dictionary<string, Vector3D> _referencePoints;
    private Dictionary<string, ProjectorSetup> _projectorSetups;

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

    public Dictionary<string, ProjectorSetup> ProjectorSetups
    {
      get
      {
        return _projectorSetups;
      }
      set
      {
        __isset.projectorSetups = true;
        this._projectorSetups = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool name;
      public bool referencePoints;
      public bool projectorSetups;
    }

    public CoordinateSystem()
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
                  ReferencePoints = new Dictionary<string, Vector3D>();
                  TMap _map68 = iprot.ReadMapBegin();
                  for( int _i69 = 0; _i69 < _map68.Count; ++_i69)
                  {
                    string _key70;
                    Vector3D _val71;
                    _key70 = iprot.ReadString();
                    _val71 = new Vector3D();
                    _val71.Read(iprot);
                    ReferencePoints[_key70] = _val71;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Map) {
                {
                  ProjectorSetups = new Dictionary<string, ProjectorSetup>();
                  TMap _map72 = iprot.ReadMapBegin();
                  for( int _i73 = 0; _i73 < _map72.Count; ++_i73)
                  {
                    string _key74;
                    ProjectorSetup _val75;
                    _key74 = iprot.ReadString();
                    _val75 = new ProjectorSetup();
                    _val75.Read(iprot);
                    ProjectorSetups[_key74] = _val75;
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
        TStruct struc = new TStruct("CoordinateSystem");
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
        if (ReferencePoints != null && __isset.referencePoints) {
          field.Name = "referencePoints";
          field.Type = TType.Map;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, ReferencePoints.Count));
            foreach (string _iter76 in ReferencePoints.Keys)
            {
              oprot.WriteString(_iter76);
              ReferencePoints[_iter76].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (ProjectorSetups != null && __isset.projectorSetups) {
          field.Name = "projectorSetups";
          field.Type = TType.Map;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, ProjectorSetups.Count));
            foreach (string _iter77 in ProjectorSetups.Keys)
            {
              oprot.WriteString(_iter77);
              ProjectorSetups[_iter77].Write(oprot);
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
      StringBuilder __sb = new StringBuilder("CoordinateSystem(");
      bool __first = true;
      if (Name != null && __isset.name) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Name: ");
        __sb.Append(Name);
      }
      if (ReferencePoints != null && __isset.referencePoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReferencePoints: ");
        __sb.Append(ReferencePoints);
      }
      if (ProjectorSetups != null && __isset.projectorSetups) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProjectorSetups: ");
        __sb.Append(ProjectorSetups);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
