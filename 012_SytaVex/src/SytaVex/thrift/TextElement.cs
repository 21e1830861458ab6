/*
 * Holds one text item: name, on/off flag, user transform matrix, pen, two string lists, position,
 * text, height, plus optional reflection and layout settings. It moves that item to and from a
 * Thrift protocol stream. Each optional property's setter raises a matching flag in __isset, and
 * Write and ToString emit an optional value only when its flag is up. Read tracks the nine
 * required fields in local flags and throws TProtocolException after the struct ends if any is
 * missing. Both Read and Write wrap their work in a recursion-depth increment that a finally block
 * undoes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  [Serializable]
  public partial class TextElement : TBase
  {
    /// <summary>
    /// Backing fields for the optional properties; each has a same-named flag in __isset that
    /// decides whether Write and ToString emit it.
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
    /// Required field 1; Write throws TProtocolException when it is null, and Read throws when the
    /// stream lacks it.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Required field 2; as a bool it has no null state, so Write always emits it, but Read still
    /// demands it in the stream. The parameterless constructor sets it to true.
    /// </summary>
    public bool Activated { get; set; }

    /// <summary>
    /// Required struct field 3; Read replaces it with a new Matrix4x4 filled from the stream rather
    /// than updating the existing one.
    /// </summary>
    public Matrix4x4 UserTrans { get; set; }

    /// <summary>
    /// Required field 4, carried as a 16-bit integer.
    /// </summary>
    public short Pen { get; set; }

    /// <summary>
    /// Required list field 5; Read builds a new list each time, so elements never pile up across
    /// repeated reads of the same instance.
    /// </summary>
    public List<string> CoordinateSystemList { get; set; }

    public List<string> ProjectorIDList { get; set; }

    public bool DetectReflection
    {
      get
      {
        return _detectReflection;
      }
      set
      {
        // The flag is raised before the value is stored and regardless of the value, so assigning
        // false still marks the field as present and Write will send it.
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
    /// Required struct field 8, replaced by a fresh Vector3D on each read.
    /// </summary>
    public Vector3D Position { get; set; }

    public string Text { get; set; }

    /// <summary>
    /// Required double field 10; a value type, so Write sends it without any check.
    /// </summary>
    public double Height { get; set; }

    public string Font
    {
      get
      {
        return _font;
      }
      set
      {
        // Setting null still raises this flag, but Write and ToString also test for null and then
        // skip the font.
        __isset.font = true;
        this._font = value;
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

    /// <summary>
    /// Optional double field 13; its default 0 is omitted until the setter runs, while an
    /// explicitly assigned 0 is written.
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
    /// Public presence flags for the optional fields; a caller can clear one to stop Write from
    /// sending that field even after a value was assigned. Read never clears them, so a flag raised
    /// once stays raised.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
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
    /// Activated starts true and the three reflection values start false with their flags raised,
    /// so a fresh instance writes fields 7, 16 and 17 as false. Font, Normal, Angle, CharSpacing
    /// and LineSpacing start unflagged and are not written.
    /// </summary>
    public TextElement()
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
    /// Runs the parameterless constructor first so the reflection defaults and flags are in place,
    /// then assigns the nine required fields, overriding the default Activated. The two lists are
    /// stored as the given references.
    /// </summary>
    public TextElement(string name, bool activated, Matrix4x4 userTrans, short pen, List<string> coordinateSystemList, List<string> projectorIDList, Vector3D position, string text, double height) : this()
    {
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
    /// Reads field headers until a Stop marker and dispatches on field ID, so fields may arrive in
    /// any order. A field whose wire type differs from the expected one is skipped rather than
    /// rejected.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      // Counts this struct as one nesting level; nested reads of UserTrans, Position and Normal
      // add their own. The finally block restores the counter even when an exception escapes.
      iprot.IncrementRecursionDepth();
      try
      {
        // Local flags cover only the nine required fields; optional fields are not checked here
        // and raise __isset through their setters.
        bool isset_name = false;
        bool isset_activated = false;
        bool isset_userTrans = false;
        bool isset_pen = false;
        bool isset_coordinateSystemList = false;
        bool isset_projectorIDList = false;
        bool isset_position = false;
        bool isset_text = false;
        bool isset_height = false;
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
              // Skipping on a type mismatch leaves isset_name false, so the check after the loop
              // still throws for this field.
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
                {
                  CoordinateSystemList = new List<string>();
                  // The list header gives the element count, and the loop reads exactly that many
                  // strings. A count of 3 reads three strings. A count of 0 leaves an empty list
                  // that still counts as present.
                  TList _list40 = iprot.ReadListBegin();
                  for( int _i41 = 0; _i41 < _list40.Count; ++_i41)
                  {
                    string _elem42;
                    _elem42 = iprot.ReadString();
                    CoordinateSystemList.Add(_elem42);
                  }
                  iprot.ReadListEnd();
                }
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
                {
                  ProjectorIDList = new List<string>();
                  TList _list43 = iprot.ReadListBegin();
                  for( int _i44 = 0; _i44 < _list43.Count; ++_i44)
                  {
                    string _elem45;
                    _elem45 = iprot.ReadString();
                    ProjectorIDList.Add(_elem45);
                  }
                  iprot.ReadListEnd();
                }
                isset_projectorIDList = true;
              }
              else
              {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.Bool)
              {
                // Assigned through the property, so the setter raises __isset.detectReflection; a
                // missing field 7 leaves the earlier value and flag untouched.
                DetectReflection = iprot.ReadBool();
              }
              else
              {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // IDs 16 and 17 are matched here between 7 and 8, but because the switch keys on ID,
            // their position in the stream does not matter.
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
                // Allocated before reading so the nested struct fills a fresh object; Read on it
                // handles the inner field loop.
                Position = new Vector3D();
                Position.Read(iprot);
                isset_position = true;
              }
              else
              {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == TType.String)
              {
                Text = iprot.ReadString();
                isset_text = true;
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
                isset_height = true;
              }
              else
              {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 11:
              if (field.Type == TType.String)
              {
                Font = iprot.ReadString();
              }
              else
              {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 12:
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
            case 13:
              if (field.Type == TType.Double)
              {
                Angle = iprot.ReadDouble();
              }
              else
              {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 14:
              if (field.Type == TType.Double)
              {
                CharSpacing = iprot.ReadDouble();
              }
              else
              {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 15:
              if (field.Type == TType.Double)
              {
                LineSpacing = iprot.ReadDouble();
              }
              else
              {
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs are skipped whole, so a stream may carry fields this class does not know
            // without breaking the read.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }

          // Must pair with every ReadFieldBegin that did not return Stop, including skipped
          // fields.
          iprot.ReadFieldEnd();
        }

        // Required checks run only after the struct end is consumed, leaving the stream positioned
        // past this struct. If one check throws, properties already read keep their new values.
        iprot.ReadStructEnd();
        if (!isset_name)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        if (!isset_activated)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        if (!isset_userTrans)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        if (!isset_pen)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        if (!isset_coordinateSystemList)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        if (!isset_projectorIDList)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        if (!isset_position)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        if (!isset_text)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        if (!isset_height)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Emits fields in ascending ID order from 1 to 17. Each required reference field is
    /// null-checked just before it is written. A null throws after earlier fields have already
    /// reached the protocol, leaving a partial struct on the output.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("TextElement");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // Only null is rejected; an empty string is written as is.
        if (Name == null)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        field.Name = "name";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
        field.Name = "activated";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Activated);
        oprot.WriteFieldEnd();
        if (UserTrans == null)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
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
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        field.Name = "coordinateSystemList";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The header carries the element type and the list's current count, and the loop then
          // writes one string per element to match that count.
          oprot.WriteListBegin(new TList(TType.String, CoordinateSystemList.Count));
          foreach (string _iter46 in CoordinateSystemList)
          {
            oprot.WriteString(_iter46);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
        if (ProjectorIDList == null)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        field.Name = "projectorIDList";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, ProjectorIDList.Count));
          foreach (string _iter47 in ProjectorIDList)
          {
            oprot.WriteString(_iter47);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
        // The constructor raises this flag, so field 7 is sent unless a caller clears it.
        if (__isset.detectReflection)
        {
          field.Name = "detectReflection";
          field.Type = TType.Bool;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(DetectReflection);
          oprot.WriteFieldEnd();
        }
        // Position is checked here, after fields 1 to 7 are already out, so a null position still
        // leaves those fields written.
        if (Position == null)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        field.Name = "position";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        Position.Write(oprot);
        oprot.WriteFieldEnd();
        if (Text == null)
        {
          throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        field.Name = "text";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Text);
        oprot.WriteFieldEnd();
        field.Name = "height";
        field.Type = TType.Double;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Height);
        oprot.WriteFieldEnd();
        // Both tests are needed because the flag alone does not rule out a null assigned through
        // the setter.
        if (Font != null && __isset.font)
        {
          field.Name = "font";
          field.Type = TType.String;
          field.ID = 11;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Font);
          oprot.WriteFieldEnd();
        }
        // The same double test as Font; a null Normal with its flag raised is silently omitted.
        if (Normal != null && __isset.normal)
        {
          field.Name = "normal";
          field.Type = TType.Struct;
          field.ID = 12;
          oprot.WriteFieldBegin(field);
          Normal.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Doubles have no null state, so only the flag decides whether Angle, CharSpacing and
        // LineSpacing are sent.
        if (__isset.angle)
        {
          field.Name = "angle";
          field.Type = TType.Double;
          field.ID = 13;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(Angle);
          oprot.WriteFieldEnd();
        }
        if (__isset.charSpacing)
        {
          field.Name = "charSpacing";
          field.Type = TType.Double;
          field.ID = 14;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(CharSpacing);
          oprot.WriteFieldEnd();
        }
        if (__isset.lineSpacing)
        {
          field.Name = "lineSpacing";
          field.Type = TType.Double;
          field.ID = 15;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(LineSpacing);
          oprot.WriteFieldEnd();
        }
        // Fields 16 and 17 come after 15 on output, keeping IDs ascending even though Read matches
        // them out of order.
        if (__isset.initialReflectionState)
        {
          field.Name = "initialReflectionState";
          field.Type = TType.Bool;
          field.ID = 16;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(InitialReflectionState);
          oprot.WriteFieldEnd();
        }
        if (__isset.currentReflectionState)
        {
          field.Name = "currentReflectionState";
          field.Type = TType.Bool;
          field.ID = 17;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(CurrentReflectionState);
          oprot.WriteFieldEnd();
        }
        // The Stop marker is what ends Read's field loop when the data is read back.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Builds a one-line text form for display. Optional fields appear only under the same flag
    /// tests that Write uses. Among the required fields, only UserTrans has an explicit null check.
    /// A null string passed to StringBuilder.Append adds nothing, and the lists are appended
    /// through their own ToString.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TextElement(");
      __sb.Append(", Name: ");
      __sb.Append(Name);
      __sb.Append(", Activated: ");
      __sb.Append(Activated);
      __sb.Append(", UserTrans: ");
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
      __sb.Append(", Position: ");
      __sb.Append(Position);
      __sb.Append(", Text: ");
      __sb.Append(Text);
      __sb.Append(", Height: ");
      __sb.Append(Height);
      if (Font != null && __isset.font)
      {
        __sb.Append(", Font: ");
        __sb.Append(Font);
      }
      if (Normal != null && __isset.normal)
      {
        __sb.Append(", Normal: ");
        // Reached only when Normal is non-null, because of the enclosing test.
        __sb.Append(Normal== null ? "<null>" : Normal.ToString());
      }
      if (__isset.angle)
      {
        __sb.Append(", Angle: ");
        __sb.Append(Angle);
      }
      if (__isset.charSpacing)
      {
        __sb.Append(", CharSpacing: ");
        __sb.Append(CharSpacing);
      }
      if (__isset.lineSpacing)
      {
        __sb.Append(", LineSpacing: ");
        __sb.Append(LineSpacing);
      }
      // Closes the parenthesis opened by the constructor's initial text before the string is
      // returned.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
