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
  public partial class Polyline : TBase
  {
    private string _name;
    private bool _activated;
    private Matrix4x4 _userTrans;
    private short _pen;
    private List<string> _coordinateSystemList;
    private List<string> _projectorIDList;
    private bool _detectReflection;
    private List<List<Vector3D>> _polylineList;
    private Matrix4x4 _localWorldTransform;
    private short _speedClassId;
    private List<string> _requiredTracePointIDs;
    private List<string> _requiredClipVolIDs;
    private bool _initialReflectionState;
    private bool _currentReflectionState;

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

    public Matrix4x4 UserTrans
    {
      get
      {
        return _userTrans;
      }
      set
      {
        __isset.userTrans = true;
        this._userTrans = value;
      }
    }

    public short Pen
    {
      get
      {
        return _pen;
      }
      set
      {
        __isset.pen = true;
        this._pen = value;
      }
    }

    public List<string> CoordinateSystemList
    {
      get
      {
        return _coordinateSystemList;
      }
      set
      {
        __isset.coordinateSystemList = true;
        this._coordinateSystemList = value;
      }
    }

    public List<string> ProjectorIDList
    {
      get
      {
        return _projectorIDList;
      }
      set
      {
        __isset.projectorIDList = true;
        this._projectorIDList = value;
      }
    }

    public bool DetectReflection
    {
      get
      {
        return _detectReflection;
      }
      set
      {
        __isset.detectReflection = true;
        this._detectReflection = value;
      }
    }

    public List<List<Vector3D>> PolylineList
    {
      get
      {
        return _polylineList;
      }
      set
      {
        __isset.polylineList = true;
        this._polylineList = value;
      }
    }

    public Matrix4x4 LocalWorldTransform
    {
      get
      {
        return _localWorldTransform;
      }
      set
      {
        __isset.localWorldTransform = true;
        this._localWorldTransform = value;
      }
    }

    public short SpeedClassId
    {
      get
      {
        return _speedClassId;
      }
      set
      {
        __isset.speedClassId = true;
        this._speedClassId = value;
      }
    }

    public List<string> RequiredTracePointIDs
    {
      get
      {
        return _requiredTracePointIDs;
      }
      set
      {
        __isset.requiredTracePointIDs = true;
        this._requiredTracePointIDs = value;
      }
    }

    public List<string> RequiredClipVolIDs
    {
      get
      {
        return _requiredClipVolIDs;
      }
      set
      {
        __isset.requiredClipVolIDs = true;
        this._requiredClipVolIDs = value;
      }
    }

    public bool InitialReflectionState
    {
      get
      {
        return _initialReflectionState;
      }
      set
      {
        __isset.initialReflectionState = true;
        this._initialReflectionState = value;
      }
    }

    public bool CurrentReflectionState
    {
      get
      {
        return _currentReflectionState;
      }
      set
      {
        __isset.currentReflectionState = true;
        this._currentReflectionState = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool name;
      public bool activated;
      public bool userTrans;
      public bool pen;
      public bool coordinateSystemList;
      public bool projectorIDList;
      public bool detectReflection;
      public bool polylineList;
      public bool localWorldTransform;
      public bool speedClassId;
      public bool requiredTracePointIDs;
      public bool requiredClipVolIDs;
      public bool initialReflectionState;
      public bool currentReflectionState;
    }

    public Polyline()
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
                UserTrans = new Matrix4x4();
                UserTrans.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I16) {
                Pen = iprot.ReadI16();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.List) {
                {
                  CoordinateSystemList = new List<string>();
                  TList _list9 = iprot.ReadListBegin();
                  for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
                  {
                    string _elem11;
                    _elem11 = iprot.ReadString();
                    CoordinateSystemList.Add(_elem11);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.List) {
                {
                  ProjectorIDList = new List<string>();
                  TList _list12 = iprot.ReadListBegin();
                  for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                  {
                    string _elem14;
                    _elem14 = iprot.ReadString();
                    ProjectorIDList.Add(_elem14);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Bool) {
                DetectReflection = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.List) {
                {
                  PolylineList = new List<List<Vector3D>>();
                  TList _list15 = iprot.ReadListBegin();
                  for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
                  {
                    List<Vector3D> _elem17;
                    {
                      _elem17 = new List<Vector3D>();
                      TList _list18 = iprot.ReadListBegin();
                      for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
                      {
                        Vector3D _elem20;
                        _elem20 = new Vector3D();
                        _elem20.Read(iprot);
                        _elem17.Add(_elem20);
                      }
                      iprot.ReadListEnd();
                    }
                    PolylineList.Add(_elem17);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Struct) {
                LocalWorldTransform = new Matrix4x4();
                LocalWorldTransform.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.I16) {
                SpeedClassId = iprot.ReadI16();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.List) {
                {
                  RequiredTracePointIDs = new List<string>();
                  TList _list21 = iprot.ReadListBegin();
                  for( int _i22 = 0; _i22 < _list21.Count; ++_i22)
                  {
                    string _elem23;
                    _elem23 = iprot.ReadString();
                    RequiredTracePointIDs.Add(_elem23);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
              if (field.Type == TType.List) {
                {
                  RequiredClipVolIDs = new List<string>();
                  TList _list24 = iprot.ReadListBegin();
                  for( int _i25 = 0; _i25 < _list24.Count; ++_i25)
                  {
                    string _elem26;
                    _elem26 = iprot.ReadString();
                    RequiredClipVolIDs.Add(_elem26);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 16:
              if (field.Type == TType.Bool) {
                InitialReflectionState = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 17:
              if (field.Type == TType.Bool) {
                CurrentReflectionState = iprot.ReadBool();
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
        TStruct struc = new TStruct("Polyline");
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
        if (UserTrans != null && __isset.userTrans) {
          field.Name = "userTrans";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          UserTrans.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.pen) {
          field.Name = "pen";
          field.Type = TType.I16;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(Pen);
          oprot.WriteFieldEnd();
        }
        if (CoordinateSystemList != null && __isset.coordinateSystemList) {
          field.Name = "coordinateSystemList";
          field.Type = TType.List;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.String, CoordinateSystemList.Count));
            foreach (string _iter27 in CoordinateSystemList)
            {
              oprot.WriteString(_iter27);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (ProjectorIDList != null && __isset.projectorIDList) {
          field.Name = "projectorIDList";
          field.Type = TType.List;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.String, ProjectorIDList.Count));
            foreach (string _iter28 in ProjectorIDList)
            {
              oprot.WriteString(_iter28);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (__isset.detectReflection) {
          field.Name = "detectReflection";
          field.Type = TType.Bool;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(DetectReflection);
          oprot.WriteFieldEnd();
        }
        if (PolylineList != null && __isset.polylineList) {
          field.Name = "polylineList";
          field.Type = TType.List;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.List, PolylineList.Count));
            foreach (List<Vector3D> _iter29 in PolylineList)
            {
              {
                oprot.WriteListBegin(new TList(TType.Struct, _iter29.Count));
                foreach (Vector3D _iter30 in _iter29)
                {
                  _iter30.Write(oprot);
                }
                oprot.WriteListEnd();
              }
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (LocalWorldTransform != null && __isset.localWorldTransform) {
          field.Name = "localWorldTransform";
          field.Type = TType.Struct;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          LocalWorldTransform.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.speedClassId) {
          field.Name = "speedClassId";
          field.Type = TType.I16;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(SpeedClassId);
          oprot.WriteFieldEnd();
        }
        if (RequiredTracePointIDs != null && __isset.requiredTracePointIDs) {
          field.Name = "requiredTracePointIDs";
          field.Type = TType.List;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.String, RequiredTracePointIDs.Count));
            foreach (string _iter31 in RequiredTracePointIDs)
            {
              oprot.WriteString(_iter31);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (RequiredClipVolIDs != null && __isset.requiredClipVolIDs) {
          field.Name = "requiredClipVolIDs";
          field.Type = TType.List;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.String, RequiredClipVolIDs.Count));
            foreach (string _iter32 in RequiredClipVolIDs)
            {
              oprot.WriteString(_iter32);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (__isset.initialReflectionState) {
          field.Name = "initialReflectionState";
          field.Type = TType.Bool;
          field.ID = 16;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(InitialReflectionState);
          oprot.WriteFieldEnd();
        }
        if (__isset.currentReflectionState) {
          field.Name = "currentReflectionState";
          field.Type = TType.Bool;
          field.ID = 17;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(CurrentReflectionState);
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
      StringBuilder __sb = new StringBuilder("Polyline(");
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
      if (UserTrans != null && __isset.userTrans) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UserTrans: ");
        __sb.Append(UserTrans== null ? "<null>" : UserTrans.ToString());
      }
      if (__isset.pen) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Pen: ");
        __sb.Append(Pen);
      }
      if (CoordinateSystemList != null && __isset.coordinateSystemList) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CoordinateSystemList: ");
        __sb.Append(CoordinateSystemList);
      }
      if (ProjectorIDList != null && __isset.projectorIDList) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProjectorIDList: ");
        __sb.Append(ProjectorIDList);
      }
      if (__isset.detectReflection) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DetectReflection: ");
        __sb.Append(DetectReflection);
      }
      if (PolylineList != null && __isset.polylineList) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PolylineList: ");
        __sb.Append(PolylineList);
      }
      if (LocalWorldTransform != null && __isset.localWorldTransform) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LocalWorldTransform: ");
        __sb.Append(LocalWorldTransform== null ? "<null>" : LocalWorldTransform.ToString());
      }
      if (__isset.speedClassId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SpeedClassId: ");
        __sb.Append(SpeedClassId);
      }
      if (RequiredTracePointIDs != null && __isset.requiredTracePointIDs) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RequiredTracePointIDs: ");
        __sb.Append(RequiredTracePointIDs);
      }
      if (RequiredClipVolIDs != null && __isset.requiredClipVolIDs) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RequiredClipVolIDs: ");
        __sb.Append(RequiredClipVolIDs);
      }
      if (__isset.initialReflectionState) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("InitialReflectionState: ");
        __sb.Append(InitialReflectionState);
      }
      if (__isset.currentReflectionState) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrentReflectionState: ");
        __sb.Append(CurrentReflectionState);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
