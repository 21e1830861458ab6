/*
 * Holds the data of one text element and converts it to and from a Thrift protocol stream. Read
 * walks the incoming field headers, dispatches on each field ID and, after the stop marker, throws
 * if any of nine required fields never arrived. Write emits the required fields and throws on null
 * references among them. It emits the optional fields only when their flag in __isset is on; the
 * property setters switch those flags on. ToString uses the same flags to decide which optional
 * fields it shows, and both Read and Write bracket their work with a protocol recursion-depth
 * counter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DravoVia.SytaVex
{
  /// <summary>
  /// Fields 1 to 6 and 8 to 10 are required on the wire, while 7 and 11 to 17 are optional and
  /// tracked through the Isset flags below.
  /// </summary>
  [Serializable]
  public class TextElement : TBase
  {
    /// <summary>
    /// Public, so callers can clear a flag directly; Write and ToString then omit that field even
    /// though its backing value is kept.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// As a struct field of the class it starts with every flag false, one flag per optional wire
    /// field.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool detectReflection;
      public bool initialReflectionState;
      public bool currentReflectionState;
      public bool font;
      public bool normal;
      public bool angle;
      public bool charSpacing;
      public bool lineSpacing;
    }


    /// <summary>
    /// Backing fields of the optional members are assigned only through their properties here,
    /// because assigning a field directly would leave its flag off and Write would drop the value.
    /// </summary>
    private bool _detectReflection;

    private bool _initialReflectionState;

    private bool _currentReflectionState;

    private string _font;

    private Vector3D _normal;

    private double _angle;

    private double _charSpacing;

    private double _lineSpacing;


    /// <summary>
    /// Required members have no Isset flag; Read tracks their presence with local booleans instead,
    /// and Write checks only reference types for null.
    /// </summary>
    private string _name;
    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        _name = value;
      }
    }


    /// <summary>
    /// The parameterless constructor sets this to true, and Write emits it on every call because a
    /// bool cannot be null.
    /// </summary>
    private bool _activated;
    public bool Activated
    {
      get
      {
        return _activated;
      }
      set
      {
        _activated = value;
      }
    }


    /// <summary>
    /// Must be non-null before Write, or Write throws INVALID_DATA after the first two fields are
    /// already in the stream.
    /// </summary>
    private Matrix4x4 _userTrans;
    public Matrix4x4 UserTrans
    {
      get
      {
        return _userTrans;
      }
      set
      {
        _userTrans = value;
      }
    }


    /// <summary>
    /// Carried on the wire as a 16-bit integer (I16).
    /// </summary>
    private short _pen;
    public short Pen
    {
      get
      {
        return _pen;
      }
      set
      {
        _pen = value;
      }
    }


    /// <summary>
    /// A null list makes Write throw, while an empty list is written as a list header with count 0.
    /// </summary>
    private List<string> _coordinateSystemList;
    public List<string> CoordinateSystemList
    {
      get
      {
        return _coordinateSystemList;
      }
      set
      {
        _coordinateSystemList = value;
      }
    }


    private List<string> _projectorIDList;
    public List<string> ProjectorIDList
    {
      get
      {
        return _projectorIDList;
      }
      set
      {
        _projectorIDList = value;
      }
    }


    /// <summary>
    /// The setter turns the flag on even when the value is false, so assigning false still causes
    /// field 7 to be written.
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


    private Vector3D _position;
    public Vector3D Position
    {
      get
      {
        return _position;
      }
      set
      {
        _position = value;
      }
    }


    private string _text;
    public string Text
    {
      get
      {
        return _text;
      }
      set
      {
        _text = value;
      }
    }


    private double _height;
    public double Height
    {
      get
      {
        return _height;
      }
      set
      {
        _height = value;
      }
    }


    /// <summary>
    /// Write needs both a non-null value and the flag; assigning null turns the flag on, but the
    /// field is still left out.
    /// </summary>
    public string Font
    {
      get
      {
        return _font;
      }
      set
      {
        __isset.font = true;
        this._font = value;
      }
    }


    /// <summary>
    /// Same rule as Font: serialized only when non-null and flagged.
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
    /// Value-typed optionals depend on the flag alone, so once assigned, an angle of 0.0 is written
    /// explicitly.
    /// </summary>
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


    public double CharSpacing
    {
      get
      {
        return _charSpacing;
      }
      set
      {
        __isset.charSpacing = true;
        this._charSpacing = value;
      }
    }


    public double LineSpacing
    {
      get
      {
        return _lineSpacing;
      }
      set
      {
        __isset.lineSpacing = true;
        this._lineSpacing = value;
      }
    }

    /// <summary>
    /// Leaves the three reflection booleans false with their flags on, so a fresh instance writes
    /// fields 7, 16 and 17 as false, while Font, Normal, Angle, CharSpacing and LineSpacing stay
    /// unflagged and are omitted until assigned.
    /// </summary>
    public TextElement() {
      this.Activated = true;
      this.DetectReflection = false;
      this.__isset.detectReflection = true;
      this.InitialReflectionState = false;
      this.__isset.initialReflectionState = true;
      this.CurrentReflectionState = false;
      this.__isset.currentReflectionState = true;
    }

    /// <summary>
    /// Chains to this() first, so the activated argument overwrites the default true and the
    /// reflection flags stay on; the two lists are stored as the given references, so later changes
    /// by the caller show up here.
    /// </summary>
    public TextElement(string name, bool activated, Matrix4x4 userTrans, short pen, List<string> coordinateSystemList, List<string> projectorIDList, Vector3D position, string text, double height) : this() {
      this.Name = name;
      this.Activated = activated;
      this.UserTrans = userTrans;
      this.Pen = pen;
      this.CoordinateSystemList = coordinateSystemList;
      this.ProjectorIDList = projectorIDList;
      this.Position = position;
      this.Text = text;
      this.Height = height;
    }

    /// <summary>
    /// Fields may arrive in any order. Each known ID with the expected wire type is assigned
    /// through its property, and a mismatched type or unknown ID is skipped rather than failing.
    /// Values go onto the existing instance, so optional values from an earlier state remain when
    /// the stream omits them.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Paired with the decrement in finally, so the depth counter is restored even when a
      // required-field check throws.
      iprot.IncrementRecursionDepth();
      try
      {
        // One presence flag per required field, reset on every call; they are separate from
        // __isset, which covers only optionals.
        bool isset_name4 = false;
        bool isset_activated4 = false;
        bool isset_userTrans4 = false;
        bool isset_pen4 = false;
        bool isset_coordinateSystemList4 = false;
        bool isset_projectorIDList4 = false;
        bool isset_position4 = false;
        bool isset_text4 = false;
        bool isset_height4 = false;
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
              // On a type mismatch the value is skipped and its presence flag stays false, so the
              // check after the loop throws INVALID_DATA for this field.
              if (field.Type == TType.String) {
                Name = iprot.ReadString();
                isset_name4 = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Bool) {
                Activated = iprot.ReadBool();
                isset_activated4 = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                // A fresh nested struct is created and fills itself from the same protocol, which
                // raises the recursion depth again inside its own Read.
                UserTrans = new Matrix4x4();
                UserTrans.Read(iprot);
                isset_userTrans4 = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I16) {
                Pen = iprot.ReadI16();
                isset_pen4 = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.List) {
                {
                  // Replaces any earlier list with a new one and reads exactly the element count
                  // from the list header, so a header count of 0 yields an empty but non-null
                  // list.
                  CoordinateSystemList = new List<string>();
                  TList _list161 = iprot.ReadListBegin();
                  for( int _i162 = 0; _i162 < _list161.Count; ++_i162)
                  {
                    string _elem163;
                    _elem163 = iprot.ReadString();
                    CoordinateSystemList.Add(_elem163);
                  }
                  iprot.ReadListEnd();
                }
                isset_coordinateSystemList4 = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.List) {
                {
                  ProjectorIDList = new List<string>();
                  TList _list164 = iprot.ReadListBegin();
                  for( int _i165 = 0; _i165 < _list164.Count; ++_i165)
                  {
                    string _elem166;
                    _elem166 = iprot.ReadString();
                    ProjectorIDList.Add(_elem166);
                  }
                  iprot.ReadListEnd();
                }
                isset_projectorIDList4 = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Optional fields set no local flag; the setter turns on the matching __isset flag, so
            // a read-then-write round trip writes the field again.
            case 7:
              if (field.Type == TType.Bool) {
                DetectReflection = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // IDs 16 and 17 sit between 7 and 8 in the switch; case order has no effect because
            // dispatch is by ID.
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
            case 8:
              if (field.Type == TType.Struct) {
                Position = new Vector3D();
                Position.Read(iprot);
                isset_position4 = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.String) {
                Text = iprot.ReadString();
                isset_text4 = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == TType.Double) {
                Height = iprot.ReadDouble();
                isset_height4 = true;
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.String) {
                Font = iprot.ReadString();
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
              if (field.Type == TType.Double) {
                Angle = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 14:
              if (field.Type == TType.Double) {
                CharSpacing = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 15:
              if (field.Type == TType.Double) {
                LineSpacing = iprot.ReadDouble();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs are consumed whole, nested structs included, so the next ReadFieldBegin
            // lands on a field header.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Called after every field, skipped ones included, to keep the protocol's field framing
          // balanced.
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        // Checked only after the stop marker; the first missing field throws, and the properties
        // already assigned stay on the object.
        if (!isset_name4)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_activated4)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_userTrans4)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_pen4)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_coordinateSystemList4)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_projectorIDList4)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_position4)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_text4)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        if (!isset_height4)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes fields in ascending ID order, 1 through 17, reusing one TField whose name, type and
    /// ID are overwritten before each header.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("TextElement");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Each null check runs just before its own field, so a throw here leaves only the struct
        // header in the stream; a later failing check leaves the fields before it already written.
        if (Name == null)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        field.Name = "Name";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
        // Activated, Pen and Height are value types, so they are written with no null check.
        field.Name = "Activated";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Activated);
        oprot.WriteFieldEnd();
        if (UserTrans == null)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        field.Name = "UserTrans";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        UserTrans.Write(oprot);
        oprot.WriteFieldEnd();
        field.Name = "Pen";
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
          // The list header records the element type and count, which Read uses to know how many
          // strings follow.
          oprot.WriteListBegin(new TList(TType.String, CoordinateSystemList.Count));
          foreach (string _iter167 in CoordinateSystemList)
          {
            oprot.WriteString(_iter167);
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
          foreach (string _iter168 in ProjectorIDList)
          {
            oprot.WriteString(_iter168);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
        // Since the constructors turn this flag on, DetectReflection is written as false by
        // default unless the caller clears __isset.detectReflection.
        if (__isset.detectReflection) {
          field.Name = "DetectReflection";
          field.Type = TType.Bool;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(DetectReflection);
          oprot.WriteFieldEnd();
        }
        if (Position == null)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        field.Name = "Position";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        Position.Write(oprot);
        oprot.WriteFieldEnd();
        if (Text == null)
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        field.Name = "Text";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Text);
        oprot.WriteFieldEnd();
        field.Name = "Height";
        field.Type = TType.Double;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Height);
        oprot.WriteFieldEnd();
        // Both conditions are needed: the flag alone does not protect against a null string being
        // written.
        if (Font != null && __isset.font) {
          field.Name = "Font";
          field.Type = TType.String;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Font);
          oprot.WriteFieldEnd();
        }
        if (Normal != null && __isset.normal) {
          field.Name = "Normal";
          field.Type = TType.Struct;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          Normal.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // For the doubles only the flag matters; for example, setting CharSpacing to 0 writes
        // field 14 with value 0.
        if (__isset.angle) {
          field.Name = "Angle";
          field.Type = TType.Double;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Angle);
          oprot.WriteFieldEnd();
        }
        if (__isset.charSpacing) {
          field.Name = "CharSpacing";
          field.Type = TType.Double;
          field.ID = 14;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(CharSpacing);
          oprot.WriteFieldEnd();
        }
        if (__isset.lineSpacing) {
          field.Name = "LineSpacing";
          field.Type = TType.Double;
          field.ID = 15;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(LineSpacing);
          oprot.WriteFieldEnd();
        }
        // Fields 16 and 17 come after 15 here, so the output keeps ascending ID order even though
        // they relate to field 7.
        if (__isset.initialReflectionState) {
          field.Name = "InitialReflectionState";
          field.Type = TType.Bool;
          field.ID = 16;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(InitialReflectionState);
          oprot.WriteFieldEnd();
        }
        if (__isset.currentReflectionState) {
          field.Name = "CurrentReflectionState";
          field.Type = TType.Bool;
          field.ID = 17;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(CurrentReflectionState);
          oprot.WriteFieldEnd();
        }
        // The stop marker ends the struct and is what breaks the field loop in Read.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists go through StringBuilder.Append(object), which uses List&lt;T&gt;.ToString and so
    /// shows the type name, not the elements. Optional fields appear by the same rules as in Write,
    /// but 16 and 17 are listed right after 7.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TextElement(");
      __sb.Append(", Name: ");
      __sb.Append(Name);
      __sb.Append(", Activated: ");
      __sb.Append(Activated);
      __sb.Append(", UserTrans: ");
      // A null UserTrans prints as "<null>", whereas Position, Name and Text are appended
      // directly, so a null there adds nothing after its label.
      __sb.Append(UserTrans== null ? "<null>" : UserTrans.ToString());
      __sb.Append(", Pen: ");
      __sb.Append(Pen);
      __sb.Append(", CoordinateSystemList: ");
      __sb.Append(CoordinateSystemList);
      __sb.Append(", ProjectorIDList: ");
      __sb.Append(ProjectorIDList);
      if (__isset.detectReflection) {
        __sb.Append(", DetectReflection: ");
        __sb.Append(DetectReflection);
      }
      if (__isset.initialReflectionState) {
        __sb.Append(", InitialReflectionState: ");
        __sb.Append(InitialReflectionState);
      }
      if (__isset.currentReflectionState) {
        __sb.Append(", CurrentReflectionState: ");
        __sb.Append(CurrentReflectionState);
      }
      __sb.Append(", Position: ");
      __sb.Append(Position);
      __sb.Append(", Text: ");
      __sb.Append(Text);
      __sb.Append(", Height: ");
      __sb.Append(Height);
      if (Font != null && __isset.font) {
        __sb.Append(", Font: ");
        __sb.Append(Font);
      }
      // The inner null test repeats the outer condition, so the "<null>" branch cannot be reached
      // here.
      if (Normal != null && __isset.normal) {
        __sb.Append(", Normal: ");
        __sb.Append(Normal== null ? "<null>" : Normal.ToString());
      }
      if (__isset.angle) {
        __sb.Append(", Angle: ");
        __sb.Append(Angle);
      }
      if (__isset.charSpacing) {
        __sb.Append(", CharSpacing: ");
        __sb.Append(CharSpacing);
      }
      if (__isset.lineSpacing) {
        __sb.Append(", LineSpacing: ");
        __sb.Append(LineSpacing);
      }
      // Closes the text opened by "TextElement(", whose first entry also starts with a ", "
      // separator.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
