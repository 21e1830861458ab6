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
  public partial class Referenceobject : TBase
  {
    private string _name;
    private bool _activated;
    private Matrix4x4 _fieldTransMat;
    private List<Referencepoint> _refPointList;
    private string _projectorID;
    private string _coordinateSystem;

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

    public Matrix4x4 FieldTransMat
    {
      get
      {
        return _fieldTransMat;
      }
      set
      {
        __isset.fieldTransMat = true;
        this._fieldTransMat = value;
      }
    }

    public List<Referencepoint> RefPointList
    {
      get
      {
        return _refPointList;
      }
      set
      {
        __isset.refPointList = true;
        this._refPointList = value;
      }
    }

    public string ProjectorID
    {
      get
      {
        return _projectorID;
      }
      set
      {
        __isset.projectorID = true;
        this._projectorID = value;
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


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool name;
      public bool activated;
      public bool fieldTransMat;
      public bool refPointList;
      public bool projectorID;
      public bool coordinateSystem;
    }

    public Referenceobject()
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
                FieldTransMat = new Matrix4x4();
                FieldTransMat.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.List) {
                {
                  RefPointList = new List<Referencepoint>();
                  TList _list64 = iprot.ReadListBegin();
                  for( int _i65 = 0; _i65 < _list64.Count; ++_i65)
                  {
                    Referencepoint _elem66;
                    _elem66 = new Referencepoint();
                    _elem66.Read(iprot);
                    RefPointList.Add(_elem66);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.String) {
                ProjectorID = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.String) {
                CoordinateSystem = iprot.ReadString();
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
        TStruct struc = new TStruct("Referenceobject");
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
        if (FieldTransMat != null && __isset.fieldTransMat) {
          field.Name = "fieldTransMat";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          FieldTransMat.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (RefPointList != null && __isset.refPointList) {
          field.Name = "refPointList";
          field.Type = TType.List;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.Struct, RefPointList.Count));
            foreach (Referencepoint _iter67 in RefPointList)
            {
              _iter67.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (ProjectorID != null && __isset.projectorID) {
          field.Name = "projectorID";
          field.Type = TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ProjectorID);
          oprot.WriteFieldEnd();
        }
        if (CoordinateSystem != null && __isset.coordinateSystem) {
          field.Name = "coordinateSystem";
          field.Type = TType.String;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(CoordinateSystem);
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
      StringBuilder __sb = new StringBuilder("Referenceobject(");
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
      if (FieldTransMat != null && __isset.fieldTransMat) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FieldTransMat: ");
        __sb.Append(FieldTransMat== null ? "<null>" : FieldTransMat.ToString());
      }
      if (RefPointList != null && __isset.refPointList) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RefPointList: ");
        __sb.Append(RefPointList);
      }
      if (ProjectorID != null && __isset.projectorID) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProjectorID: ");
        __sb.Append(ProjectorID);
      }
      if (CoordinateSystem != null && __isset.coordinateSystem) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CoordinateSystem: ");
        __sb.Append(CoordinateSystem);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
