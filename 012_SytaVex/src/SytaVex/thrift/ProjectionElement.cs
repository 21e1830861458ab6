/*
 * Holds one named projection element (an on/off flag, a user transform matrix, a pen number, and
 * lists of coordinate-system and projector identifiers), plus optional reflection flags and an
 * element type, and converts it to and from the Thrift wire format. Read fills the properties
 * field by field from a protocol and rejects the struct when any of the six required fields is
 * missing. Write emits the same field IDs 1 to 10 and refuses to write when a required reference
 * is null. The __isset struct is the shared state that decides which optional fields Write and
 * ToString include; the property setters and the parameterless constructor set it.
 */
#pragma warning disable 1591

using System.Collections.Generic;

namespace sytavex.thrift
{
  /// <summary>
  /// Base structure for 1-pt elements with projection parameters (points, polys)
  /// </summary>
  [System.Serializable]
  public class ProjectionElement : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {

    /// <summary>
    /// Name of that element. can be the same as a layer name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Is this path to be executed at all? when set to false, it's skipped.
    /// </summary>
    public bool Activated { get; set; }

    /// <summary>
    /// Required field 3; Read replaces it with a fresh Matrix4x4 read from the stream, and Write
    /// throws when it is null.
    /// </summary>
    public Matrix4x4 UserTrans { get; set; }

    /// <summary>
    /// Required field 4, carried on the wire as a 16-bit integer.
    /// </summary>
    public short Pen { get; set; }

    /// <summary>
    /// Required field 5; Read builds a new list each time, so a deserialized element never shares
    /// the list it held before.
    /// </summary>
    public List<string> CoordinateSystemList { get; set; }

    /// <summary>
    /// applicable projectors for this path
    /// </summary>
    public List<string> ProjectorIDList { get; set; }

    private bool _detectReflection;
    /// <summary>
    /// set to true if the path may contain reflecting parts which may slide and change their angle
    /// </summary>
    public bool DetectReflection
    {
      get
      {
        return _detectReflection;
      }
      set
      {
        // Marking the flag here means even an explicit false is written as field 7.
        __isset.detectReflection = true;
        this._detectReflection = value;
      }
    }

    private bool _initialReflectionState;
    /// <summary>
    /// (runtime only) true if this path has been loaded once with an actual reflection state.
    /// It is used by the reflection detection algorithm as the initial state for new incoming data.
    /// </summary>
    public bool InitialReflectionState
    {
      get
      {
        return _initialReflectionState;
      }
      set
      {
        // Same pattern as DetectReflection: any assignment marks field 8 present for Write and
        // ToString.
        __isset.initialReflectionState = true;
        this._initialReflectionState = value;
      }
    }

    private bool _currentReflectionState;
    /// <summary>
    /// Is this path currently reflected, or will it be (on first load)?
    /// Reflection occurs due to device undershot or overshot
    /// In case the reflection state changes, the path will be reloaded with modified coords in the back.
    /// </summary>
    public bool CurrentReflectionState
    {
      get
      {
        return _currentReflectionState;
      }
      set
      {
        // Any assignment marks field 9 present, so Write sends it whether true or false.
        __isset.currentReflectionState = true;
        this._currentReflectionState = value;
      }
    }

    private GeoTreeElemTypes _type;
    /// <summary>
    /// (runtime only) type of the geo tree element.
    /// this never gets copied over for other elements (updates)
    /// </summary>
    public GeoTreeElemTypes Type
    {
      get
      {
        return _type;
      }
      set
      {
        // Type is the only optional field the constructor leaves unmarked, so it is written as
        // field 10 only after this setter or Read assigns it.
        __isset.type = true;
        this._type = value;
      }
    }


    /// <summary>
    /// Presence flags for the four optional fields; Write and ToString check these flags rather
    /// than the values, so a false or zero value still goes out when its flag is true.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// One flag per optional property, each set to true by that property's setter.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
      public bool detectReflection;
      public bool initialReflectionState;
      public bool currentReflectionState;
      public bool type;
    }

    /// <summary>
    /// Sets the three reflection flags to false and marks them present, so a new element writes
    /// fields 7 to 9 unless a caller clears their flags. Activated starts true, while Name,
    /// UserTrans and both lists stay null and must be assigned before Write.
    /// </summary>
    public ProjectionElement() {
      this.Activated = true;
      this._detectReflection = false;
      this.__isset.detectReflection = true;
      this._initialReflectionState = false;
      this.__isset.initialReflectionState = true;
      this._currentReflectionState = false;
      this.__isset.currentReflectionState = true;
    }

    /// <summary>
    /// Runs the parameterless constructor first so the reflection defaults and their presence flags
    /// are in place, then assigns the six required values; the lists are stored as the same
    /// references the caller passed.
    /// </summary>
    public ProjectionElement(string name, bool activated, Matrix4x4 userTrans, short pen, List<string> coordinateSystemList, List<string> projectorIDList) : this() {
      this.Name = name;
      this.Activated = activated;
      this.UserTrans = userTrans;
      this.Pen = pen;
      this.CoordinateSystemList = coordinateSystemList;
      this.ProjectorIDList = projectorIDList;
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Paired with the decrement in finally so the depth count returns to its prior value even
      // when a required-field check throws.
      iprot.IncrementRecursionDepth();
      try
      {
        // These local markers track which required fields arrived in this stream. A field with the
        // wrong wire type is skipped and stays unmarked, so it later counts as missing.
        bool isset_name = false;
        bool isset_activated = false;
        bool isset_userTrans = false;
        bool isset_pen = false;
        bool isset_coordinateSystemList = false;
        bool isset_projectorIDList = false;
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        // Reads fields in whatever order the stream holds them until the Stop marker; a repeated
        // ID simply overwrites the earlier value.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.String) {
                Name = iprot.ReadString();
                isset_name = true;
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                Activated = iprot.ReadBool();
                isset_activated = true;
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                UserTrans = new Matrix4x4();
                UserTrans.Read(iprot);
                isset_userTrans = true;
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.I16) {
                Pen = iprot.ReadI16();
                isset_pen = true;
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  CoordinateSystemList = new List<string>();
                  // The count comes from the list header, so exactly that many strings are read; a
                  // count of zero yields an empty but non-null list, which passes the later
                  // required check.
                  Thrift.Protocol.TList _list40 = iprot.ReadListBegin();
                  for( int _i41 = 0; _i41 < _list40.Count; ++_i41)
                  {
                    string _elem42;
                    _elem42 = iprot.ReadString();
                    CoordinateSystemList.Add(_elem42);
                  }
                  iprot.ReadListEnd();
                }
                isset_coordinateSystemList = true;
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // Same handling as field 5: a fresh list filled with exactly the number of
                  // strings given in the header.
                  ProjectorIDList = new List<string>();
                  Thrift.Protocol.TList _list43 = iprot.ReadListBegin();
                  for( int _i44 = 0; _i44 < _list43.Count; ++_i44)
                  {
                    string _elem45;
                    _elem45 = iprot.ReadString();
                    ProjectorIDList.Add(_elem45);
                  }
                  iprot.ReadListEnd();
                }
                isset_projectorIDList = true;
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                // Optional fields 7 to 10 go through the property setters, which also mark them
                // present. When a field is absent, the instance keeps its existing value and flag,
                // which are the constructor defaults on a new object.
                DetectReflection = iprot.ReadBool();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                InitialReflectionState = iprot.ReadBool();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 9:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                CurrentReflectionState = iprot.ReadBool();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 10:
              if (field.Type == Thrift.Protocol.TType.I32) {
                // Casts the raw 32-bit value; C# does not check that the number matches a defined
                // GeoTreeElemTypes member.
                Type = (GeoTreeElemTypes)iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown field IDs are skipped, so streams carrying extra fields still parse.
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        // Checked only after the whole struct is consumed, so the stream position is past the
        // struct end when the exception is thrown.
        if (!isset_name)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        if (!isset_activated)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        if (!isset_userTrans)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        if (!isset_pen)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        if (!isset_coordinateSystemList)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        if (!isset_projectorIDList)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ProjectionElement");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // Each required reference is checked just before its field would be written. The message
        // embeds ToString so the element's contents are visible.
        if (Name == null)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "Required field 'Name' was not present! Struct: " + ToString());
        field.Name = "Name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
        field.Name = "Activated";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Activated);
        oprot.WriteFieldEnd();
        if (UserTrans == null)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "Required field 'UserTrans' was not present! Struct: " + ToString());
        field.Name = "UserTrans";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        UserTrans.Write(oprot);
        oprot.WriteFieldEnd();
        field.Name = "Pen";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Pen);
        oprot.WriteFieldEnd();
        if (CoordinateSystemList == null)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "Required field 'CoordinateSystemList' was not present! Struct: " + ToString());
        field.Name = "CoordinateSystemList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The list header gives the element type and count before the strings, matching what
          // Read expects for field 5.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, CoordinateSystemList.Count));
          foreach (string _iter46 in CoordinateSystemList)
          {
            oprot.WriteString(_iter46);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
        if (ProjectorIDList == null)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "Required field 'ProjectorIDList' was not present! Struct: " + ToString());
        field.Name = "ProjectorIDList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, ProjectorIDList.Count));
          foreach (string _iter47 in ProjectorIDList)
          {
            oprot.WriteString(_iter47);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
        // Optional fields follow the required ones and are written only when their presence flag
        // is set.
        if (__isset.detectReflection) {
          field.Name = "DetectReflection";
          field.Type = Thrift.Protocol.TType.Bool;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(DetectReflection);
          oprot.WriteFieldEnd();
        }
        if (__isset.initialReflectionState) {
          field.Name = "InitialReflectionState";
          field.Type = Thrift.Protocol.TType.Bool;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(InitialReflectionState);
          oprot.WriteFieldEnd();
        }
        if (__isset.currentReflectionState) {
          field.Name = "CurrentReflectionState";
          field.Type = Thrift.Protocol.TType.Bool;
          field.ID = 9;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(CurrentReflectionState);
          oprot.WriteFieldEnd();
        }
        if (__isset.type) {
          field.Name = "Type";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 10;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)Type);
          oprot.WriteFieldEnd();
        }
        // The Stop marker ends the field list; Read's loop depends on it to terminate.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Prints the required fields unconditionally and the optional ones only when marked present.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ProjectionElement(");
      __sb.Append(", Name: ");
      __sb.Append(Name);
      __sb.Append(", Activated: ");
      __sb.Append(Activated);
      __sb.Append(", UserTrans: ");
      // UserTrans gets an explicit null placeholder; Name and the lists are appended directly, and
      // StringBuilder.Append adds nothing for a null argument.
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
      if (__isset.type) {
        __sb.Append(", Type: ");
        __sb.Append(Type);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
