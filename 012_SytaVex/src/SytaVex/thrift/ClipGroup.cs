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
  public partial class ClipGroup : TBase
  {
    private string _name;
    private bool _activated;
    private Dictionary<string, bool> _projectorMap;
    private string _coordinateSystem;
    private ClipSetTypes _clipSetType;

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

    public bool Activated
    {
      get
      {
        return _activated;
      }
      set
      {
        __isset.activated = true;
        this._activated = value;
      }
    }

    public Dictionary<string, bool> ProjectorMap
    {
      get
      {
        return _projectorMap;
      }
      set
      {
        __isset.projectorMap = true;
        this._projectorMap = value;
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

    public ClipSetTypes ClipSetType
    {
      get
      {
        return _clipSetType;
      }
      set
      {
        __isset.clipSetType = true;
        this._clipSetType = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool name;
      public bool activated;
      public bool projectorMap;
      public bool coordinateSystem;
      public bool clipSetType;
    }

    public ClipGroup()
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
                Activated = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Map) {
                {
                  ProjectorMap = new Dictionary<string, bool>();
                  TMap _map49 = iprot.ReadMapBegin();
                  for( int _i50 = 0; _i50 < _map49.Count; ++_i50)
                  {
                    string _key51;
                    bool _val52;
                    _key51 = iprot.ReadString();
                    _val52 = iprot.ReadBool();
                    ProjectorMap[_key51] = _val52;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                CoordinateSystem = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I32) {
                ClipSetType = (ClipSetTypes)iprot.ReadI32();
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
        TStruct struc = new TStruct("ClipGroup");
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
        if (__isset.activated) {
          field.Name = "activated";
          field.Type = TType.Bool;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Activated);
          oprot.WriteFieldEnd();
        }
        if (ProjectorMap != null && __isset.projectorMap) {
          field.Name = "projectorMap";
          field.Type = TType.Map;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Bool, ProjectorMap.Count));
            foreach (string _iter53 in ProjectorMap.Keys)
            {
              oprot.WriteString(_iter53);
              oprot.WriteBool(ProjectorMap[_iter53]);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (CoordinateSystem != null && __isset.coordinateSystem) {
          field.Name = "coordinateSystem";
          field.Type = TType.String;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(CoordinateSystem);
          oprot.WriteFieldEnd();
        }
        if (__isset.clipSetType) {
          field.Name = "clipSetType";
          field.Type = TType.I32;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)ClipSetType);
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
      StringBuilder __sb = new StringBuilder("ClipGroup(");
      bool __first = true;
      if (Name != null && __isset.name) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Name: ");
        __sb.Append(Name);
      }
      if (__isset.activated) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Activated: ");
        __sb.Append(Activated);
      }
      if (ProjectorMap != null && __isset.projectorMap) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProjectorMap: ");
        __sb.Append(ProjectorMap);
      }
      if (CoordinateSystem != null && __isset.coordinateSystem) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CoordinateSystem: ");
        __sb.Append(CoordinateSystem);
      }
      if (__isset.clipSetType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ClipSetType: ");
        __sb.Append(ClipSetType);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
