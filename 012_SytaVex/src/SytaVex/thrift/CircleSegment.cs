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
  public partial class CircleSegment : TBase
  {
    private string _name;
    private bool _activated;
    private Matrix4x4 _userTrans;
    private short _pen;
    private List<string> _coordinateSystemList;
    private List<string> _projectorIDList;
    private bool _detectReflection;
    private Vector3D _center;
    private double _radius;
    private double _startAngle;
    private double _endAngle;
    private Vector3D _normal;
    private Matrix4x4 _localWorldTransform;
    private short _speedClassId;
    private List<string> _requiredTracePointIDs;
    private bool _initialReflectionState;
    private bool _currentReflectionState;
    private List<string> _requiredClipVolIDs;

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

    public double Radius
    {
      get
      {
        return _radius;
      }
      set
      {
        __isset.radius = true;
        this._radius = value;
      }
    }

    public double StartAngle
    {
      get
      {
        return _startAngle;
      }
      set
      {
        __isset.startAngle = true;
        this._startAngle = value;
      }
    }

    public double EndAngle
    {
      get
      {
        return _endAngle;
      }
      set
      {
        __isset.endAngle = true;
        this._endAngle = value;
      }
    }

    public Vector3D Normal
    {
      get
      {
        return _normal;
      }
      set
      {
        __isset.normal = true;
        this._normal = value;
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
      public bool center;
      public bool radius;
      public bool startAngle;
      public bool endAngle;
      public bool normal;
      public bool localWorldTransform;
      public bool speedClassId;
      public bool requiredTracePointIDs;
      public bool initialReflectionState;
      public bool currentReflectionState;
      public bool requiredClipVolIDs;
    }

    public CircleSegment()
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
                  TList _list33 = iprot.ReadListBegin();
                  for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
                  {
                    string _elem35;
                    _elem35 = iprot.ReadString();
                    CoordinateSystemList.Add(_elem35);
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
                  TList _list36 = iprot.ReadListBegin();
                  for( int _i37 = 0; _i37 < _list36.Count; ++_i37)
                  {
                    string _elem38;
                    _elem38 = iprot.ReadString();
                    ProjectorIDList.Add(_elem38);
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
              if (field.Type == TType.Struct) {
                Center = new Vector3D();
                Center.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Double) {
                Radius = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.Double) {
                StartAngle = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.Double) {
                EndAngle = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
              if (field.Type == TType.Struct) {
                Normal = new Vector3D();
                Normal.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 13:
              if (field.Type == TType.Struct) {
                LocalWorldTransform = new Matrix4x4();
                LocalWorldTransform.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 14:
              if (field.Type == TType.I16) {
                SpeedClassId = iprot.ReadI16();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 15:
              if (field.Type == TType.List) {
                {
                  RequiredTracePointIDs = new List<string>();
                  TList _list39 = iprot.ReadListBegin();
                  for( int _i40 = 0; _i40 < _list39.Count; ++_i40)
                  {
                    string _elem41;
                    _elem41 = iprot.ReadString();
                    RequiredTracePointIDs.Add(_elem41);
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
            case 18:
              if (field.Type == TType.List) {
                {
                  RequiredClipVolIDs = new List<string>();
                  TList _list42 = iprot.ReadListBegin();
                  for( int _i43 = 0; _i43 < _list42.Count; ++_i43)
                  {
                    string _elem44;
                    _elem44 = iprot.ReadString();
                    RequiredClipVolIDs.Add(_elem44);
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
        TStruct struc = new TStruct("CircleSegment");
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
            foreach (string _iter45 in CoordinateSystemList)
            {
              oprot.WriteString(_iter45);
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
            foreach (string _iter46 in ProjectorIDList)
            {
              oprot.WriteString(_iter46);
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
        if (Center != null && __isset.center) {
          field.Name = "center";
          field.Type = TType.Struct;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          Center.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.radius) {
          field.Name = "radius";
          field.Type = TType.Double;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Radius);
          oprot.WriteFieldEnd();
        }
        if (__isset.startAngle) {
          field.Name = "startAngle";
          field.Type = TType.Double;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(StartAngle);
          oprot.WriteFieldEnd();
        }
        if (__isset.endAngle) {
          field.Name = "endAngle";
          field.Type = TType.Double;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(EndAngle);
          oprot.WriteFieldEnd();
        }
        if (Normal != null && __isset.normal) {
          field.Name = "normal";
          field.Type = TType.Struct;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          Normal.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (LocalWorldTransform != null && __isset.localWorldTransform) {
          field.Name = "localWorldTransform";
          field.Type = TType.Struct;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          LocalWorldTransform.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (__isset.speedClassId) {
          field.Name = "speedClassId";
          field.Type = TType.I16;
          field.ID = 14;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(SpeedClassId);
          oprot.WriteFieldEnd();
        }
        if (RequiredTracePointIDs != null && __isset.requiredTracePointIDs) {
          field.Name = "requiredTracePointIDs";
          field.Type = TType.List;
          field.ID = 15;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.String, RequiredTracePointIDs.Count));
            foreach (string _iter47 in RequiredTracePointIDs)
            {
              oprot.WriteString(_iter47);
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
        if (RequiredClipVolIDs != null && __isset.requiredClipVolIDs) {
          field.Name = "requiredClipVolIDs";
          field.Type = TType.List;
          field.ID = 18;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.String, RequiredClipVolIDs.Count));
            foreach (string _iter48 in RequiredClipVolIDs)
            {
              oprot.WriteString(_iter48);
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
      StringBuilder __sb = new StringBuilder("CircleSegment(");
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
      if (Center != null && __isset.center) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Center: ");
        __sb.Append(Center== null ? "<null>" : Center.ToString());
      }
      if (__isset.radius) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Radius: ");
        __sb.Append(Radius);
      }
      if (__isset.startAngle) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StartAngle: ");
        __sb.Append(StartAngle);
      }
      if (__isset.endAngle) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("EndAngle: ");
        __sb.Append(EndAngle);
      }
      if (Normal != null && __isset.normal) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Normal: ");
        __sb.Append(Normal== null ? "<null>" : Normal.ToString());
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
      if (RequiredClipVolIDs != null && __isset.requiredClipVolIDs) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("RequiredClipVolIDs: ");
        __sb.Append(RequiredClipVolIDs);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
