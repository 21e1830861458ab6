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
  public partial class ClipRect : TBase
  {
    private string _name;
    private bool _activated;
    private Dictionary<string, bool> _projectorMap;
    private string _coordinateSystem;
    private Vector3D _center;
    private double _width;
    private double _height;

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

    public Vector3D Center
    {
      get
      {
        return _center;
      }
      set
      {
        __isset.center = true;
        this._center = value;
      }
    }

    public double Width
    {
      get
      {
        return _width;
      }
      set
      {
        __isset.width = true;
        this._width = value;
      }
    }

    public double Height
    {
      get
      {
        return _height;
      }
      set
      {
        __isset.height = true;
        this._height = value;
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
      public bool center;
      public bool width;
      public bool height;
    }

    public ClipRect()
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
                  TMap _map54 = iprot.ReadMapBegin();
                  for( int _i55 = 0; _i55 < _map54.Count; ++_i55)
                  {
                    string _key56;
                    bool _val57;
                    _key56 = iprot.ReadString();
                    _val57 = iprot.ReadBool();
                    ProjectorMap[_key56] = _val57;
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
              if (field.Type == TType.Struct) {
                Center = new Vector3D();
                Center.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Double) {
                Width = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Double) {
                Height = iprot.ReadDouble();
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
        TStruct struc = new TStruct("ClipRect");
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
            foreach (string _iter58 in ProjectorMap.Keys)
            {
              oprot.WriteString(_iter58);
              oprot.WriteBool(ProjectorMap[_iter58]);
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
        if (Center != null && __isset.center) {
          field.Name = "center";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          Center.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.width) {
          field.Name = "width";
          field.Type = TType.Double;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Width);
          oprot.WriteFieldEnd();
        }
        if (__isset.height) {
          field.Name = "height";
          field.Type = TType.Double;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Height);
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
      StringBuilder __sb = new StringBuilder("ClipRect(");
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
      if (Center != null && __isset.center) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Center: ");
        __sb.Append(Center== null ? "<null>" : Center.ToString());
      }
      if (__isset.width) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Width: ");
        __sb.Append(Width);
      }
      if (__isset.height) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Height: ");
        __sb.Append(Height);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
