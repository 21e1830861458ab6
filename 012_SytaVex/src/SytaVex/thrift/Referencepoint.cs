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
  public partial class Referencepoint : TBase
  {
    private string _name;
    private bool _activated;
    private Vector3D _refPoint;
    private Vector2D _tracePoint;
    private Vector2D _crossSize;
    private double _distance;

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

    public Vector3D RefPoint
    {
      get
      {
        return _refPoint;
      }
      set
      {
        __isset.refPoint = true;
        this._refPoint = value;
      }
    }

    public Vector2D TracePoint
    {
      get
      {
        return _tracePoint;
      }
      set
      {
        __isset.tracePoint = true;
        this._tracePoint = value;
      }
    }

    public Vector2D CrossSize
    {
      get
      {
        return _crossSize;
      }
      set
      {
        __isset.crossSize = true;
        this._crossSize = value;
      }
    }

    public double Distance
    {
      get
      {
        return _distance;
      }
      set
      {
        __isset.distance = true;
        this._distance = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool name;
      public bool activated;
      public bool refPoint;
      public bool tracePoint;
      public bool crossSize;
      public bool distance;
    }

    public Referencepoint()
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
              if (field.Type == TType.Struct) {
                RefPoint = new Vector3D();
                RefPoint.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                TracePoint = new Vector2D();
                TracePoint.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                CrossSize = new Vector2D();
                CrossSize.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Double) {
                Distance = iprot.ReadDouble();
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
        TStruct struc = new TStruct("Referencepoint");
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
        if (RefPoint != null && __isset.refPoint) {
          field.Name = "refPoint";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          RefPoint.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (TracePoint != null && __isset.tracePoint) {
          field.Name = "tracePoint";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          TracePoint.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (CrossSize != null && __isset.crossSize) {
          field.Name = "crossSize";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          CrossSize.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.distance) {
          field.Name = "distance";
          field.Type = TType.Double;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Distance);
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
      StringBuilder __sb = new StringBuilder("Referencepoint(");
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
      if (RefPoint != null && __isset.refPoint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RefPoint: ");
        __sb.Append(RefPoint== null ? "<null>" : RefPoint.ToString());
      }
      if (TracePoint != null && __isset.tracePoint) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TracePoint: ");
        __sb.Append(TracePoint== null ? "<null>" : TracePoint.ToString());
      }
      if (CrossSize != null && __isset.crossSize) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CrossSize: ");
        __sb.Append(CrossSize== null ? "<null>" : CrossSize.ToString());
      }
      if (__isset.distance) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Distance: ");
        __sb.Append(Distance);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
