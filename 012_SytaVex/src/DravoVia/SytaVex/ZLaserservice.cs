/*
 * Holds a named record with an on/off flag, a map from string keys to booleans and a
 * coordinate-system string, and moves it through a Thrift protocol. Read walks the incoming struct
 * field by field and matches each one by numeric ID and wire type. It skips any field whose ID or
 * type does not match, then throws INVALID_DATA if any of IDs 1 to 4 never arrived. Write emits
 * the same four IDs and types in order, and rejects null reference fields as it reaches them. Both
 * methods bracket their work with the protocol's recursion-depth counter.
 */
#pragma warning disable 1591

namespace DravoVia.SytaVex {
  [System.Serializable]
  public class ClipElement : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {
    private string _name;
    private bool _activated;
    /// <summary>
    /// Wire field 3. Read replaces this whole dictionary rather than merging into an existing one,
    /// and Write throws if it is null.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, bool> _projectorMap;
    private string _coordinateSystem;

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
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
        this._activated = value;
      }
    }

    public System.Collections.Generic.Dictionary<string, bool> ProjectorMap
    {
      get
      {
        return _projectorMap;
      }
      set
      {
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
        this._coordinateSystem = value;
      }
    }

    /// <summary>
    /// Activated starts as true, but Read overwrites it and still requires field 2, so this default
    /// only affects instances built in code.
    /// </summary>
    public ClipElement() {
      this.Activated = true;
    }

    /// <summary>
    /// Runs this() first, so Activated is set to true and then to the argument. No nulls are
    /// checked here; a null Name, ProjectorMap or CoordinateSystem only fails later, in Write.
    /// </summary>
    public ClipElement(string name, bool activated, System.Collections.Generic.Dictionary<string, bool> projectorMap, string coordinateSystem) : this() {
	    Name = name;
	    Activated = activated;
	    ProjectorMap = projectorMap;
	    CoordinateSystem = coordinateSystem;
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        // These flags record which required fields arrived. They are checked only after
        // ReadStructEnd, so a struct missing one is still read to its end before the exception is
        // thrown.
        bool isset_name = false;
        bool isset_activated = false;
        bool isset_projectorMap = false;
        bool isset_coordinateSystem = false;
        Thrift.Protocol.TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          // Stop marks the end of the struct's fields and is the only exit from this loop.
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
                // A known ID with the wrong wire type is skipped, and its flag stays false, so the
                // required-field check below fails.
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
              if (field.Type == Thrift.Protocol.TType.Map) {
                {
                  // Each field-3 occurrence builds a fresh dictionary, so if the field appears
                  // twice the later one wins. Duplicate keys inside one map also keep the last
                  // value: entries ("a", true) then ("a", false) leave a = false.
                  ProjectorMap = new System.Collections.Generic.Dictionary<string, bool>();
                  Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
                  for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                  {
                    string _key2;
                    bool _val3;
                    _key2 = iprot.ReadString();
                    _val3 = iprot.ReadBool();
                    ProjectorMap[_key2] = _val3;
                  }
                  iprot.ReadMapEnd();
                }
                isset_projectorMap = true;
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.String) {
                CoordinateSystem = iprot.ReadString();
                isset_coordinateSystem = true;
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              // Unknown IDs are skipped by wire type, so a stream with extra fields still parses.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
        if (!isset_name)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field Name not set");
        if (!isset_activated)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field Activated not set");
        if (!isset_projectorMap)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field ProjectorMap not set");
        if (!isset_coordinateSystem)
          throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field CoordinateSystem not set");
      }
      finally
      {
        // Decrementing in finally keeps the protocol's depth count balanced even when a
        // required-field exception escapes.
        iprot.DecrementRecursionDepth();
      }
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new Thrift.Protocol.TStruct("ClipElement");
        oprot.WriteStructBegin(struc);
        var field = new Thrift.Protocol.TField();
        // This check runs after WriteStructBegin, so a null Name throws with the struct header
        // already sent to oprot.
        if (Name == null) throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field Name not set");
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
        field.Name = "activated";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Activated);
        oprot.WriteFieldEnd();
        if (ProjectorMap == null) throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field ProjectorMap not set");
        field.Name = "projectorMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The map header carries ProjectorMap.Count up front; the loop must then write exactly
          // that many key/value pairs for a reader to consume the map correctly.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.String, Thrift.Protocol.TType.Bool, ProjectorMap.Count));
          foreach (string _iter4 in ProjectorMap.Keys)
          {
            oprot.WriteString(_iter4);
            oprot.WriteBool(ProjectorMap[_iter4]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
        // A null CoordinateSystem throws here, after fields 1 to 3 have already been written.
        if (CoordinateSystem == null) throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA, "required field CoordinateSystem not set");
        field.Name = "coordinateSystem";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CoordinateSystem);
        oprot.WriteFieldEnd();
        // The stop marker is what ends the field loop in Read.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      var __sb = new System.Text.StringBuilder("ClipElement(");
      __sb.Append(", Name: ");
      __sb.Append(Name);
      __sb.Append(", Activated: ");
      __sb.Append(Activated);
      __sb.Append(", ProjectorMap: ");
      // Appending the dictionary uses its own ToString, so this shows the type rather than its
      // entries.
      __sb.Append(ProjectorMap);
      __sb.Append(", CoordinateSystem: ");
      __sb.Append(CoordinateSystem);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
