/*
 * Holds one oval segment record and converts it to and from the Thrift wire format through a
 * TProtocol. Required members (ids 1–6, 8 and 9) are plain auto-properties: Read tracks them with
 * local flags and throws when any is absent, and Write throws when a reference-typed one is null.
 * Optional members (ids 7 and 10–17) sit behind setters that raise a matching flag in the shared
 * __isset struct. Write and ToString consult those flags to decide what to emit, so assigning a
 * property and serializing it are linked only through __isset.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

using System.Text;


#pragma warning disable CS0618  // Disable obsolete warnings

namespace sytavex.thrift
{
  [Serializable]
  public partial class OvalSegment : TBase
  {
    /// <summary>
    /// Backing fields for the optional members. Assign them through their properties so that the
    /// matching __isset flag is raised; writing a field directly changes the value without making
    /// Write emit it.
    /// </summary>
    private bool _initialReflectionState;
    private bool _currentReflectionState;
    private bool _detectReflection;
    private double _height;
    private double _angle;
    private double _chordHeight;
    private double _startAngle;
    private double _endAngle;
    private Vector3D _normal;

    /// <summary>
    /// Required field id 1; Write throws INVALID_DATA when it is null.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// The parameterless constructor sets this to true, and Write emits it unconditionally because
    /// it has no __isset flag.
    /// </summary>
    public bool Activated { get; set; }

    public Matrix4x4 UserTrans { get; set; }

    public short Pen { get; set; }

    /// <summary>
    /// Required field id 5. A null list makes Write throw, while an empty list is written as a list
    /// header with count zero.
    /// </summary>
    public List<string> CoordinateSystemList { get; set; }

    public List<string> ProjectorIDList { get; set; }

    /// <summary>
    /// Optional field id 7. Any assignment, including false, raises the flag, so the value is then
    /// written even when it equals the default.
    /// </summary>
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

    /// <summary>
    /// Required field id 8; Write throws when it is null.
    /// </summary>
    public Vector3D Center { get; set; }

    /// <summary>
    /// Required field id 9. Being a double it cannot be null, so Write always emits it, as 0.0 if
    /// it was never assigned.
    /// </summary>
    public double Width { get; set; }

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

    public double Angle
    {
      get
      {
        return _angle;
      }
      set
      {
        __isset.angle = true;
        this._angle = value;
      }
    }

    public double ChordHeight
    {
      get
      {
        return _chordHeight;
      }
      set
      {
        __isset.chordHeight = true;
        this._chordHeight = value;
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

    /// <summary>
    /// Optional field id 15. Assigning null still raises __isset.normal, so Write and ToString also
    /// test for null before using it.
    /// </summary>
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


    /// <summary>
    /// Public mutable struct field. Callers can clear a flag to drop that member from Write and
    /// ToString without touching its value, e.g. __isset.height = false leaves _height intact but
    /// omits field 10.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool detectReflection;
      public bool initialReflectionState;
      public bool currentReflectionState;
      public bool height;
      public bool angle;
      public bool chordHeight;
      public bool startAngle;
      public bool endAngle;
      public bool normal;
    }

    /// <summary>
    /// Sets the three reflection flags to set, so a fresh instance writes fields 7, 16 and 17 as
    /// false. The other optional members start unset and are omitted until assigned.
    /// </summary>
    public OvalSegment()
    {
      this.Activated = true;
      this._detectReflection = false;
      this.__isset.detectReflection = true;
      this._initialReflectionState = false;
      this.__isset.initialReflectionState = true;
      this._currentReflectionState = false;
      this.__isset.currentReflectionState = true;
    }

    /// <summary>
    /// Chains to this() first, so the defaults and flags above apply before the required values are
    /// copied in. Optional members are left at their defaults. The lists are stored as given, not
    /// copied.
    /// </summary>
    public OvalSegment(string name, bool activated, Matrix4x4 userTrans, short pen, List<string> coordinateSystemList, List<string> projectorIDList, Vector3D center, double width) : this()
    {
      this.Name = name;
      this.Activated = activated;
      this.UserTrans = userTrans;
      this.Pen = pen;
      this.CoordinateSystemList = coordinateSystemList;
      this.ProjectorIDList = projectorIDList;
      this.Center = center;
      this.Width = width;
    }

    /// <summary>
    /// Reads field headers until a Stop marker and dispatches on field id. Mismatched types and
    /// unknown ids are skipped rather than rejected. Optional values go through their setters and
    /// so raise their flags. Missing required fields are only detected after the whole struct has
    /// been consumed.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      // Paired with the decrement in finally, so nested reads such as UserTrans.Read count toward
      // the protocol's depth limit and the count is restored even when an exception escapes.
      iprot.IncrementRecursionDepth();
      try
      {
        bool isset_name = false;
        bool isset_activated = false;
        bool isset_userTrans = false;
        bool isset_pen = false;
        bool isset_coordinateSystemList = false;
        bool isset_projectorIDList = false;
        bool isset_center = false;
        bool isset_width = false;
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop)
          { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              // A known id with the wrong wire type is skipped and its flag stays false. For
              // example, field 1 arriving as I32 is discarded and the check after the loop then
              // throws for the missing name.
              if (field.Type == TType.String)
              {
                Name = iprot.ReadString();
                isset_name = true;
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Bool)
              {
                Activated = iprot.ReadBool();
                isset_activated = true;
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct)
              {
                UserTrans = new Matrix4x4();
                UserTrans.Read(iprot);
                isset_userTrans = true;
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I16)
              {
                Pen = iprot.ReadI16();
                isset_pen = true;
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.List)
              {
                // A new list replaces any previous one instead of being appended to. The element
                // count from the list header drives the loop: a header with count 3 reads exactly
                // three strings before ReadListEnd.
                CoordinateSystemList = new List<string>();
                TList _list129 = iprot.ReadListBegin();
                for( int _i130 = 0; _i130 < _list129.Count; ++_i130)
                {
                  string _elem131;
                  _elem131 = iprot.ReadString();
                  CoordinateSystemList.Add(_elem131);
                }
                iprot.ReadListEnd();
                isset_coordinateSystemList = true;
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.List)
              {
                ProjectorIDList = new List<string>();
                TList _list132 = iprot.ReadListBegin();
                for( int _i133 = 0; _i133 < _list132.Count; ++_i133)
                {
                  string _elem134;
                  _elem134 = iprot.ReadString();
                  ProjectorIDList.Add(_elem134);
                }
                iprot.ReadListEnd();
                isset_projectorIDList = true;
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Optional fields record no local flag, so their absence is never an error and the
            // object keeps whatever value and __isset state it had before Read.
            case 7:
              if (field.Type == TType.Bool)
              {
                DetectReflection = iprot.ReadBool();
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Ids 16 and 17 appear out of numeric order here, but dispatch is by id value, so the
            // position of a case does not affect the result.
            case 16:
              if (field.Type == TType.Bool)
              {
                InitialReflectionState = iprot.ReadBool();
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 17:
              if (field.Type == TType.Bool)
              {
                CurrentReflectionState = iprot.ReadBool();
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Struct)
              {
                Center = new Vector3D();
                Center.Read(iprot);
                isset_center = true;
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.Double)
              {
                Width = iprot.ReadDouble();
                isset_width = true;
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.Double)
              {
                Height = iprot.ReadDouble();
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.Double)
              {
                Angle = iprot.ReadDouble();
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
              if (field.Type == TType.Double)
              {
                ChordHeight = iprot.ReadDouble();
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 13:
              if (field.Type == TType.Double)
              {
                StartAngle = iprot.ReadDouble();
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 14:
              if (field.Type == TType.Double)
              {
                EndAngle = iprot.ReadDouble();
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 15:
              if (field.Type == TType.Struct)
              {
                Normal = new Vector3D();
                Normal.Read(iprot);
              }
              else
              { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unrecognized ids are consumed whole via Skip so the stream stays aligned for the
            // next field header.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Called for every field, including skipped ones, to keep the field-begin and field-end
          // calls balanced.
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        // Required-field checks run only after ReadStructEnd, so the struct is fully consumed
        // first. When one throws, members already read remain assigned on this object.
        if (!isset_name)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_activated)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_userTrans)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_pen)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_coordinateSystemList)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_projectorIDList)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_center)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_width)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Emits fields in ascending id order. Each required member is validated immediately before its
    /// own field, and optional members are written only when flagged. If a check throws partway
    /// through, the fields before it have already been sent to the protocol. The depth is tracked
    /// as in Read.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("OvalSegment");
        oprot.WriteStructBegin(struc);
        // One TField instance is reused for every field. Each block overwrites Name, Type and ID
        // before WriteFieldBegin, so the order of those assignments within a block does not
        // matter.
        TField field = new TField();
        if (Name == null)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        field.Name = "name";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
        // Activated is a bool and cannot be null, so it has no check and is always written.
        field.Name = "activated";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Activated);
        oprot.WriteFieldEnd();
        if (UserTrans == null)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        field.Name = "userTrans";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        UserTrans.Write(oprot);
        oprot.WriteFieldEnd();
        field.Name = "pen";
        field.Type = TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Pen);
        oprot.WriteFieldEnd();
        if (CoordinateSystemList == null)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        field.Name = "CoordinateSystemList";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header carries the element count taken from Count before iteration, so the list
          // must not change while it is being written or the count and the emitted elements would
          // disagree.
          oprot.WriteListBegin(new TList(TType.String, CoordinateSystemList.Count));
          foreach (string _iter135 in CoordinateSystemList)
          {
            oprot.WriteString(_iter135);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
        if (ProjectorIDList == null)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        field.Name = "ProjectorIDList";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, ProjectorIDList.Count));
          foreach (string _iter136 in ProjectorIDList)
          {
            oprot.WriteString(_iter136);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
        // Written whenever the flag is set, regardless of value. A default-constructed object
        // therefore always emits false here unless the flag is cleared.
        if (__isset.detectReflection)
        {
          field.Name = "detectReflection";
          field.Type = TType.Bool;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(DetectReflection);
          oprot.WriteFieldEnd();
        }
        if (Center == null)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        field.Name = "center";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        Center.Write(oprot);
        oprot.WriteFieldEnd();
        field.Name = "width";
        field.Type = TType.Double;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Width);
        oprot.WriteFieldEnd();
        // Height and the other double fields from id 10 to 14 appear only after their setter has
        // been used or Read has filled them.
        if (__isset.height)
        {
          field.Name = "height";
          field.Type = TType.Double;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Height);
          oprot.WriteFieldEnd();
        }
        if (__isset.angle)
        {
          field.Name = "angle";
          field.Type = TType.Double;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Angle);
          oprot.WriteFieldEnd();
        }
        if (__isset.chordHeight)
        {
          field.Name = "chordHeight";
          field.Type = TType.Double;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(ChordHeight);
          oprot.WriteFieldEnd();
        }
        if (__isset.startAngle)
        {
          field.Name = "startAngle";
          field.Type = TType.Double;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(StartAngle);
          oprot.WriteFieldEnd();
        }
        if (__isset.endAngle)
        {
          field.Name = "endAngle";
          field.Type = TType.Double;
          field.ID = 14;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(EndAngle);
          oprot.WriteFieldEnd();
        }
        // Requires both a non-null value and a raised flag, so a Normal explicitly set to null is
        // omitted instead of causing an exception.
        if (Normal != null && __isset.normal)
        {
          field.Name = "normal";
          field.Type = TType.Struct;
          field.ID = 15;
          oprot.WriteFieldBegin(field);
          Normal.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // The names written here differ in case from the property-style names of the other
        // optional fields, but fields are matched by ID in Read, not by name.
        if (__isset.initialReflectionState)
        {
          field.Name = "InitialReflectionState";
          field.Type = TType.Bool;
          field.ID = 16;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(InitialReflectionState);
          oprot.WriteFieldEnd();
        }
        if (__isset.currentReflectionState)
        {
          field.Name = "CurrentReflectionState";
          field.Type = TType.Bool;
          field.ID = 17;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(CurrentReflectionState);
          oprot.WriteFieldEnd();
        }
        // The stop marker is what ends the loop in Read. Omitting it would make a reader continue
        // into whatever bytes follow.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Always lists the required members and adds each optional member only when its flag is set,
    /// in the same order the properties are declared. The lists go through
    /// StringBuilder.Append(object), which prints the list's type name rather than its elements. A
    /// null Center appends nothing after its label.
    /// </summary>
    public override string ToString()
    {
      StringBuilder __sb = new StringBuilder("OvalSegment(");
      __sb.Append(", Name: ");
      __sb.Append(Name);
      __sb.Append(", Activated: ");
      __sb.Append(Activated);
      __sb.Append(", UserTrans: ");
      // UserTrans is given an explicit "<null>" text, unlike Center, which prints nothing when
      // null.
      __sb.Append(UserTrans== null ? "<null>" : UserTrans.ToString());
      __sb.Append(", Pen: ");
      __sb.Append(Pen);
      __sb.Append(", CoordinateSystemList: ");
      __sb.Append(CoordinateSystemList);
      __sb.Append(", ProjectorIDList: ");
      __sb.Append(ProjectorIDList);
      if (__isset.detectReflection)
      {
        __sb.Append(", DetectReflection: ");
        __sb.Append(DetectReflection);
      }
      if (__isset.initialReflectionState)
      {
        __sb.Append(", InitialReflectionState: ");
        __sb.Append(InitialReflectionState);
      }
      if (__isset.currentReflectionState)
      {
        __sb.Append(", CurrentReflectionState: ");
        __sb.Append(CurrentReflectionState);
      }
      __sb.Append(", Center: ");
      __sb.Append(Center);
      __sb.Append(", Width: ");
      __sb.Append(Width);
      if (__isset.height)
      {
        __sb.Append(", Height: ");
        __sb.Append(Height);
      }
      if (__isset.angle)
      {
        __sb.Append(", Angle: ");
        __sb.Append(Angle);
      }
      if (__isset.chordHeight)
      {
        __sb.Append(", ChordHeight: ");
        __sb.Append(ChordHeight);
      }
      if (__isset.startAngle)
      {
        __sb.Append(", StartAngle: ");
        __sb.Append(StartAngle);
      }
      if (__isset.endAngle)
      {
        __sb.Append(", EndAngle: ");
        __sb.Append(EndAngle);
      }
      // Mirrors the Write condition, so ToString shows Normal exactly when Write would emit it.
      if (Normal != null && __isset.normal)
      {
        __sb.Append(", Normal: ");
        __sb.Append(Normal== null ? "<null>" : Normal.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
