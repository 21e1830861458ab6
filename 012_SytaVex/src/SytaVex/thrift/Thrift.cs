#pragma warning disable 1591

using System.Collections.Generic;

namespace sytavex.thrift
{
  [global::System.Serializable]
  public partial class ProjectorSetup : Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields are only meaningful together with the matching __isset flag; a default value
    /// here does not by itself count as present.
    /// </summary>
    private Dictionary<string, global::sytavex.thrift.TracePoint> _tracePoints;
    private Matrix4x4 _transformation;
    private int _minNumPoints;

    /// <summary>
    /// Any assignment, null included, sets the flag, but Write and ToString still skip a null map.
    /// </summary>
    public Dictionary<string, global::sytavex.thrift.TracePoint> TracePoints
    {
      get
      {
        return _tracePoints;
      }
      set
      {
        __isset.tracePoints = true;
        this._tracePoints = value;
      }
    }

    public Matrix4x4 Transformation
    {
      get
      {
        return _transformation;
      }
      set
      {
        __isset.transformation = true;
        this._transformation = value;
      }
    }

    public int MinNumPoints
    {
      get
      {
        return _minNumPoints;
      }
      set
      {
        __isset.minNumPoints = true;
        this._minNumPoints = value;
      }
    }


    /// <summary>
    /// Public, so callers can set or clear presence directly; clearing a flag hides the value from
    /// Write and ToString without changing the stored value.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool tracePoints;
      public bool transformation;
      public bool minNumPoints;
    }

    /// <summary>
    /// A new instance has every flag false, so writing it unchanged emits only the Stop marker.
    /// </summary>
    public ProjectorSetup()
    {
    }

    /// <summary>
    /// Reads fields one at a time by numeric ID until a Stop field. Fields missing from the stream
    /// keep whatever value and flag this instance already had, so reusing an instance can carry
    /// over old data. Field IDs 1 to 3 must match the peer's numbering; a renamed property still
    /// works, but a changed ID does not.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Paired with the decrement in the finally block, so the protocol's depth count stays
      // balanced even when a nested Read throws.
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        // Field order on the wire does not matter; each iteration handles whichever ID comes next.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              // A field whose ID matches but whose wire type differs is skipped, not coerced,
              // leaving the property unset.
              if (field.Type == Thrift.Protocol.TType.Map) {
                {
                  // A fresh dictionary replaces any earlier one, and going through the property
                  // sets the flag even when the map on the wire is empty.
                  TracePoints = new Dictionary<string, global::sytavex.thrift.TracePoint>();
                  Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
                  // Each entry is a string key followed by a full TracePoint struct, read
                  // recursively through the same protocol.
                  for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                  {
                    string _key2;
                    global::sytavex.thrift.TracePoint _val3;
                    _key2 = iprot.ReadString();
                    _val3 = new global::sytavex.thrift.TracePoint();
                    _val3.Read(iprot);
                    // Indexer assignment means that for a duplicate key the later entry overwrites
                    // the earlier one instead of throwing.
                    TracePoints[_key2] = _val3;
                  }
                  iprot.ReadMapEnd();
                }
              } else { 
                // Skip consumes the whole value of the given type, so the stream stays aligned for
                // the next field header.
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                // Assigned through the property so the transformation flag is set before the
                // nested struct is read.
                Transformation = new Matrix4x4();
                Transformation.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.I32) {
                // Zero read from the wire still counts as present because the setter sets the
                // flag.
                MinNumPoints = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              // Unknown IDs are consumed and ignored, which lets this reader accept data from a
              // peer that has extra fields.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Called for every field, including skipped ones, to keep begin and end calls paired.
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes the fields in ascending ID order. A reference field goes out only when it is both
    /// flagged and non-null, and the integer only when flagged, so zero is written if it was
    /// explicitly set. Output made here can be read back by Read above.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ProjectorSetup");
        oprot.WriteStructBegin(struc);
        // One TField object is reused; Name, Type and ID are all overwritten before each
        // WriteFieldBegin.
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (TracePoints != null && __isset.tracePoints) {
          field.Name = "tracePoints";
          field.Type = Thrift.Protocol.TType.Map;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The map header declares string keys, struct values and the entry count, which Read
            // uses as its loop bound; for example, two entries give a count of 2 followed by key,
            // struct, key, struct.
            oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.String, Thrift.Protocol.TType.Struct, TracePoints.Count));
            foreach (string _iter4 in TracePoints.Keys)
            {
              oprot.WriteString(_iter4);
              TracePoints[_iter4].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
          oprot.WriteFieldEnd();
        }
        // Same presence rule as the map: the flag alone is not enough if the value is null.
        if (Transformation != null && __isset.transformation) {
          field.Name = "transformation";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Transformation.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Only the flag is tested since an int cannot be null; an unset MinNumPoints is left out
        // even though its field holds 0.
        if (__isset.minNumPoints) {
          field.Name = "minNumPoints";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(MinNumPoints);
          oprot.WriteFieldEnd();
        }
        // The Stop marker is what ends the field loop in Read.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists only present fields, using the same tests as Write, so the text matches what would be
    /// serialized.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ProjectorSetup(");
      bool __first = true;
      if (TracePoints != null && __isset.tracePoints) {
        // The __first toggle puts ", " before every field except the first printed; with only
        // MinNumPoints set to 4, the output is "ProjectorSetup(MinNumPoints: 4)".
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TracePoints: ");
        // StringBuilder.Append(object) uses the dictionary's own ToString, which gives its type
        // name, not its entries.
        __sb.Append(TracePoints);
      }
      if (Transformation != null && __isset.transformation) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Transformation: ");
        // The null branch cannot be reached here because the enclosing test already requires a
        // non-null value.
        __sb.Append(Transformation== null ? "<null>" : Transformation.ToString());
      }
      if (__isset.minNumPoints) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MinNumPoints: ");
        __sb.Append(MinNumPoints);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [global::System.Serializable]
  public partial class PropertyChangeFailed : Thrift.TException, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Three independent optional strings; any subset may be present on the wire, including none.
    /// </summary>
    private string _propName;
    private string _exceptionClass;
    private string _exceptionDetail;

    /// <summary>
    /// registered PropName where set failed
    /// </summary>
    public string PropName
    {
      get
      {
        return _propName;
      }
      set
      {
        __isset.propName = true;
        this._propName = value;
      }
    }

    /// <summary>
    /// exception class name
    /// </summary>
    public string ExceptionClass
    {
      get
      {
        return _exceptionClass;
      }
      set
      {
        __isset.exceptionClass = true;
        this._exceptionClass = value;
      }
    }

    /// <summary>
    /// exception detail
    /// </summary>
    public string ExceptionDetail
    {
      get
      {
        return _exceptionDetail;
      }
      set
      {
        __isset.exceptionDetail = true;
        this._exceptionDetail = value;
      }
    }


    /// <summary>
    /// One flag per string property, set only through the setters or by direct assignment to this
    /// public struct.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool propName;
      public bool exceptionClass;
      public bool exceptionDetail;
    }

    public PropertyChangeFailed()
    {
    }

    /// <summary>
    /// Reads string fields 1 to 3 into PropName, ExceptionClass and ExceptionDetail. Any other ID,
    /// or a listed ID with a non-string type, is skipped, and absent fields keep their previous
    /// state.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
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
                PropName = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                ExceptionClass = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.String) {
                ExceptionDetail = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    /// <summary>
    /// Emits each string with its ID when flagged and non-null. Because the class derives from
    /// TException, an instance can be thrown locally and also written as a struct with this method.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PropertyChangeFailed");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // A property assigned null sets the flag but is still omitted here, so the reader sees it
        // as absent, not as null.
        if (PropName != null && __isset.propName) {
          field.Name = "propName";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(PropName);
          oprot.WriteFieldEnd();
        }
        if (ExceptionClass != null && __isset.exceptionClass) {
          field.Name = "exceptionClass";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ExceptionClass);
          oprot.WriteFieldEnd();
        }
        if (ExceptionDetail != null && __isset.exceptionDetail) {
          field.Name = "exceptionDetail";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ExceptionDetail);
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

    /// <summary>
    /// With PropName "a" and ExceptionDetail "b" set and ExceptionClass unset, this returns
    /// "PropertyChangeFailed(PropName: a, ExceptionDetail: b)".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PropertyChangeFailed(");
      bool __first = true;
      if (PropName != null && __isset.propName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PropName: ");
        __sb.Append(PropName);
      }
      if (ExceptionClass != null && __isset.exceptionClass) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ExceptionClass: ");
        __sb.Append(ExceptionClass);
      }
      if (ExceptionDetail != null && __isset.exceptionDetail) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ExceptionDetail: ");
        __sb.Append(ExceptionDetail);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [global::System.Serializable]
  public partial class PropertyNotFound : Thrift.TException, Thrift.Protocol.TBase
  {
    /// <summary>
    /// The only payload is a single optional string under field ID 1.
    /// </summary>
    private string _propName;

    public string PropName
    {
      get
      {
        return _propName;
      }
      set
      {
        __isset.propName = true;
        this._propName = value;
      }
    }


    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool propName;
    }

    /// <summary>
    /// Leaves PropName null and unflagged, so Write of a new instance emits no fields.
    /// </summary>
    public PropertyNotFound()
    {
    }

    /// <summary>
    /// Field 1 is accepted only with the string wire type; anything else, including any other ID,
    /// is consumed by Skip.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            // A string read here, even an empty one, sets the flag through the setter.
            case 1:
              if (field.Type == Thrift.Protocol.TType.String) {
                PropName = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PropertyNotFound");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // Empty strings pass this test and are written; only null or unflagged values are dropped.
        if (PropName != null && __isset.propName) {
          field.Name = "propName";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(PropName);
          oprot.WriteFieldEnd();
        }
        // The Stop marker is written even with no fields, so the reader's loop always ends.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Prints "PropertyNotFound()" when PropName is absent.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PropertyNotFound(");
      bool __first = true;
      if (PropName != null && __isset.propName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PropName: ");
        __sb.Append(PropName);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [global::System.Serializable]
  public partial class PropertyNotRegisteredForAccessNotification : Thrift.TException, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Same shape as PropertyNotFound: one optional string under ID 1, serialized with the struct
    /// name of this class.
    /// </summary>
    private string _propName;

    public string PropName
    {
      get
      {
        return _propName;
      }
      set
      {
        __isset.propName = true;
        this._propName = value;
      }
    }


    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool propName;
    }

    public PropertyNotRegisteredForAccessNotification()
    {
    }

    /// <summary>
    /// Follows the same loop as the other readers: only a string at ID 1 is kept, every other field
    /// is skipped, and an absent field leaves the instance unchanged.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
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
                PropName = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PropertyNotRegisteredForAccessNotification");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // Null or unflagged PropName means the struct is written as an empty field list followed
        // by Stop.
        if (PropName != null && __isset.propName) {
          field.Name = "propName";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(PropName);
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

    /// <summary>
    /// The single-field case never adds a separator, since __first is true when the only field is
    /// checked.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PropertyNotRegisteredForAccessNotification(");
      bool __first = true;
      if (PropName != null && __isset.propName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PropName: ");
        __sb.Append(PropName);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [global::System.Serializable]
  public partial class PropertyReadError : Thrift.TException, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Holds one optional string under ID 1.
    /// </summary>
    private string _why;

    public string Why
    {
      get
      {
        return _why;
      }
      set
      {
        __isset.why = true;
        this._why = value;
      }
    }


    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool why;
    }

    public PropertyReadError()
    {
    }

    /// <summary>
    /// Reads only ID 1 as a string; the recursion depth is decremented in the finally block even
    /// when reading throws.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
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
                Why = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PropertyReadError");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // Both the flag and a non-null value are required before field 1 is written.
        if (Why != null && __isset.why) {
          field.Name = "why";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(Why);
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

    /// <summary>
    /// Produces "PropertyReadError(Why: x)" when Why is "x", or "PropertyReadError()" when it is
    /// absent.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PropertyReadError(");
      bool __first = true;
      if (Why != null && __isset.why) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Why: ");
        __sb.Append(Why);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [global::System.Serializable]
  public partial class PropertySetError : Thrift.TException, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Two optional strings with IDs 1 and 2; unlike PropertyChangeFailed there is no class name
    /// field, and the detail uses ID 2.
    /// </summary>
    private string _propName;
    private string _exceptionDetail;

    public string PropName
    {
      get
      {
        return _propName;
      }
      set
      {
        __isset.propName = true;
        this._propName = value;
      }
    }

    public string ExceptionDetail
    {
      get
      {
        return _exceptionDetail;
      }
      set
      {
        __isset.exceptionDetail = true;
        this._exceptionDetail = value;
      }
    }


    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool propName;
      public bool exceptionDetail;
    }

    public PropertySetError()
    {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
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
                PropName = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // A string at ID 2 is stored as ExceptionDetail; a peer sending the detail under ID 3
            // would have it skipped.
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                ExceptionDetail = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    /// <summary>
    /// Writes PropName as field 1 and ExceptionDetail as field 2, each only when flagged and
    /// non-null, then the Stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PropertySetError");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (PropName != null && __isset.propName) {
          field.Name = "propName";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(PropName);
          oprot.WriteFieldEnd();
        }
        // A shared TField is reused, so the ID here must be reassigned to 2 before the header is
        // written.
        if (ExceptionDetail != null && __isset.exceptionDetail) {
          field.Name = "exceptionDetail";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ExceptionDetail);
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

    /// <summary>
    /// The separator logic gives "PropertySetError(PropName: p, ExceptionDetail: d)" when both are
    /// set.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PropertySetError(");
      bool __first = true;
      if (PropName != null && __isset.propName) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("PropName: ");
        __sb.Append(PropName);
      }
      if (ExceptionDetail != null && __isset.exceptionDetail) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ExceptionDetail: ");
        __sb.Append(ExceptionDetail);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  [global::System.Serializable]
  public partial class PythonError : Thrift.TException, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Carries one optional message string under ID 1.
    /// </summary>
    private string _errorMessage;

    public string ErrorMessage
    {
      get
      {
        return _errorMessage;
      }
      set
      {
        __isset.errorMessage = true;
        this._errorMessage = value;
      }
    }


    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool errorMessage;
    }

    public PythonError()
    {
    }

    /// <summary>
    /// Same read loop: keeps a string at ID 1, skips everything else, and stops at the Stop field.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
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
                ErrorMessage = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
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

    /// <summary>
    /// Writes ErrorMessage as field 1 only when it is flagged and non-null, then closes the struct.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PythonError");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (ErrorMessage != null && __isset.errorMessage) {
          field.Name = "errorMessage";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ErrorMessage);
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

    /// <summary>
    /// Returns "PythonError()" when no message is present.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("PythonError(");
      bool __first = true;
      if (ErrorMessage != null && __isset.errorMessage) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ErrorMessage: ");
        __sb.Append(ErrorMessage);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#pragma warning restore 1591
