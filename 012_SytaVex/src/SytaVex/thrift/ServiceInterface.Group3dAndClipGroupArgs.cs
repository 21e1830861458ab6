/*
 * Serializes the request and response structs for three service calls through the Thrift protocol
 * layer: setting a Group3d, and reading back a Group3d or a ClipGroup. Each struct keeps private
 * backing fields and an Isset struct of flags, and every property setter sets its flag, so the
 * flags rather than null checks record which members were assigned. Read walks the incoming fields
 * by numeric ID until a Stop marker, filling members and skipping anything unknown or of the wrong
 * wire type. Write emits only flagged, non-null members and then a Stop marker, and result structs
 * write at most one member, picked by a fixed priority order. Every Read and Write brackets its
 * work with the protocol's recursion-depth counter.
 */
using System;
using System.Text;

namespace sytavex.thrift {
  public partial class ServiceInterface {
    public partial class GetGroup3d_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {

      /// <summary>
      /// Tracks which members have been assigned through their property setters, and Write and
      /// ToString consult these flags. A default struct has every flag false, so a freshly
      /// constructed result serializes as an empty struct.
      /// </summary>
      [global::System.Serializable]
      public struct Isset {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }

      /// <summary>
      /// Assigning here sets the e2 flag even when the value is null, so the flag means assigned
      /// rather than non-null. That is why Write also checks for null.
      /// </summary>
      public ProcessInCriticalErrorState E2 {
        get {
          return _e2;
        }
        set {
          __isset.e2 = true;
          this._e2 = value;
        }
      }

      public ServiceLockTimeout E3 {
        get {
          return _e3;
        }
        set {
          __isset.e3 = true;
          this._e3 = value;
        }
      }

      public ElementHasWrongType E4 {
        get {
          return _e4;
        }
        set {
          __isset.e4 = true;
          this._e4 = value;
        }
      }

      public InvalidRelativePath E5 {
        get {
          return _e5;
        }
        set {
          __isset.e5 = true;
          this._e5 = value;
        }
      }


      /// <summary>
      /// Leaves all members null and all flags false; callers fill the instance by assigning
      /// properties or by calling Read.
      /// </summary>
      public GetGroup3d_result() {
      }

      /// <summary>
      /// Fills this instance from the protocol stream. Each field header names an ID and a wire
      /// type, the ID picks the member, and that member's own Read consumes the nested struct.
      /// Members absent from the stream keep whatever value and flag they already had, so reading
      /// into a reused instance can leave earlier assignments in place.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        // Counts this nesting level with the protocol so it can enforce its depth limit. The
        // matching decrement sits in the finally block, which keeps the count balanced even when a
        // nested Read throws.
        iprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TField field;
          iprot.ReadStructBegin();
          // Loops once per field, and the Stop marker is the only normal way out.
          while (true)
          {
            field = iprot.ReadFieldBegin();
            // A Stop type ends the struct without a matching ReadFieldEnd, which mirrors how
            // WriteFieldStop emits a bare marker.
            if (field.Type == Thrift.Protocol.TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              // ID 0 carries the successful return value and IDs 1 to 5 each carry one alternative
              // struct type. The type check guards against a peer that sends the same ID with a
              // different wire type.
              case 0:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  Success = new Group3d();
                  Success.Read(iprot);
                } else { 
                  // A matching ID with the wrong wire type is consumed and discarded, leaving
                  // Success and its flag unchanged; for example, a field 0 sent as a string is
                  // skipped without error.
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E1 = new ElementDoesNotExist();
                  E1.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E2 = new ProcessInCriticalErrorState();
                  E2.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E3 = new ServiceLockTimeout();
                  E3.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E4 = new ElementHasWrongType();
                  E4.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E5 = new InvalidRelativePath();
                  E5.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Unknown IDs, such as 9, are skipped with their whole value so the stream stays
              // aligned on the next field header.
              default: 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // Closes each field before the next header is read; protocols that frame fields rely
            // on this pairing.
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally
        {
          // Runs on both normal and exceptional exit, so a failed read does not leave the depth
          // counter raised for later calls on the same protocol.
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Emits the struct header, then at most one member, then the Stop marker. The if/else chain
      /// gives a fixed priority of Success, E1, E2, E3, E4, E5: if both e1 and e3 are flagged, only
      /// E1 is written. The chain does not fall through to later flags.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetGroup3d_result");
          oprot.WriteStructBegin(struc);
          // One TField instance serves whichever member is written; its Name, Type and ID are all
          // overwritten before WriteFieldBegin.
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (this.__isset.success) {
            // If Success is flagged but null, no field is written at all, even when an alternative
            // member is also flagged; the output is then a struct holding only the Stop marker.
            if (Success != null) {
              field.Name = "Success";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              E5.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          // The Stop marker is always written, even when no member was, because Read depends on it
          // to end its loop.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Builds a text form listing only members that are both flagged and non-null, in ID order.
      /// With only E3 assigned it yields GetGroup3d_result(E3: ...), and with nothing assigned it
      /// yields GetGroup3d_result().
      /// </summary>
      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetGroup3d_result(");
        bool __first = true;
        if (Success != null && __isset.success) {
          // __first suppresses the separator before the first listed member, so two members give
          // "A, B" with no leading comma.
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if(E1 != null && __isset.e1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E1: ");
          __sb.Append(E1== null ? "<null>" : E1.ToString());
        }
        if(E2 != null && __isset.e2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E2: ");
          __sb.Append(E2== null ? "<null>" : E2.ToString());
        }
        if(E3 != null && __isset.e3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E3: ");
          __sb.Append(E3== null ? "<null>" : E3.ToString());
        }
        if(E4 != null && __isset.e4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E4: ");
          __sb.Append(E4== null ? "<null>" : E4.ToString());
        }
        if(E5 != null && __isset.e5) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E5: ");
          __sb.Append(E5== null ? "<null>" : E5.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Argument struct for setting a Group3d, holding one struct member under field ID 1.
    /// </summary>
    [global::System.Serializable]
    public class SetGroup3d_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Backing field for Group; assigning through the property keeps the group flag in step with
      /// it.
      /// </summary>
      private Group3d _group;

      [global::System.Serializable]
      public struct Isset {
        public bool group;
      }

      public Group3d Group {
        get {
          return _group;
        }
        // Setting the flag here is what makes Write include the group. Assigning the backing field
        // directly would leave the group unsent.
        set {
          __isset.group = true;
          this._group = value;
        }
      }


      /// <summary>
      /// Public, so callers can read or reset the flags directly; clearing __isset.group drops the
      /// member from Write and ToString without discarding the stored object.
      /// </summary>
      public Isset __isset;

      public SetGroup3d_args() {
      }

      /// <summary>
      /// Accepts only ID 1 as a struct. Any other ID, or ID 1 with another wire type, is skipped
      /// and leaves Group as it was.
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
              // A new Group3d is created on each read of ID 1, so an earlier Group object is
              // replaced rather than updated in place.
              case 1:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  Group = new Group3d();
                  Group.Read(iprot);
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
      /// Writes the group under ID 1 only when it is both flagged and non-null; otherwise the
      /// output is an empty struct with just the Stop marker.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetGroup3d_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (Group != null && __isset.group) {
            field.Name = "group";
            field.Type = Thrift.Protocol.TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Group.Write(oprot);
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
      /// Yields SetGroup3d_args(Group: ...) when the group is flagged and non-null, and
      /// SetGroup3d_args() otherwise.
      /// </summary>
      public override string ToString() {
        StringBuilder __sb = new StringBuilder("SetGroup3d_args(");
        bool __first = true;
        if (Group != null && __isset.group) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Group: ");
          __sb.Append(Group== null ? "<null>" : Group.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Outcome struct for setting a Group3d. It has no success member, only four alternative struct
    /// members, so a written struct with no fields stands for a result with none of them assigned.
    /// </summary>
    [global::System.Serializable]
    public class SetGroup3d_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// The ID-to-type mapping here differs from the get results: ID 1 is
      /// ProcessInCriticalErrorState and ID 3 is InvalidRelativePath. IDs therefore cannot be
      /// copied between these structs.
      /// </summary>
      private ProcessInCriticalErrorState _e1;
      private ServiceLockTimeout _e2;
      private InvalidRelativePath _e3;
      private ElementHasWrongType _e4;

      /// <summary>
      /// One flag per member, set by the matching property setter and read by Write and ToString.
      /// </summary>
      [global::System.Serializable]
      public struct Isset {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
      }

      public ProcessInCriticalErrorState E1 {
        get {
          return _e1;
        }
        set {
          __isset.e1 = true;
          this._e1 = value;
        }
      }

      public ServiceLockTimeout E2 {
        get {
          return _e2;
        }
        set {
          __isset.e2 = true;
          this._e2 = value;
        }
      }

      public InvalidRelativePath E3 {
        get {
          return _e3;
        }
        set {
          __isset.e3 = true;
          this._e3 = value;
        }
      }

      public ElementHasWrongType E4 {
        get {
          return _e4;
        }
        set {
          __isset.e4 = true;
          this._e4 = value;
        }
      }


      public Isset __isset;

      public SetGroup3d_result() {
      }

      /// <summary>
      /// Maps IDs 1 to 4 onto E1 to E4. An ID 0 or 5 laid out as in the get results falls to the
      /// default branch and is skipped.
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
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E1 = new ProcessInCriticalErrorState();
                  E1.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E2 = new ServiceLockTimeout();
                  E2.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E3 = new InvalidRelativePath();
                  E3.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E4 = new ElementHasWrongType();
                  E4.Read(iprot);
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
      /// Writes only the first flagged member in the order E1, E2, E3, E4, then the Stop marker.
      /// With none flagged the output is an empty struct, and a flagged but null first member also
      /// yields an empty struct.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetGroup3d_result");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
            }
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
      /// Lists flagged, non-null members in ID order. With E2 and E4 assigned it gives
      /// SetGroup3d_result(E2: ..., E4: ...), even though Write would send only E2.
      /// </summary>
      public override string ToString() {
        StringBuilder __sb = new StringBuilder("SetGroup3d_result(");
        bool __first = true;
        if(E1 != null && __isset.e1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E1: ");
          __sb.Append(E1== null ? "<null>" : E1.ToString());
        }
        if(E2 != null && __isset.e2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E2: ");
          __sb.Append(E2== null ? "<null>" : E2.ToString());
        }
        if(E3 != null && __isset.e3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E3: ");
          __sb.Append(E3== null ? "<null>" : E3.ToString());
        }
        if(E4 != null && __isset.e4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E4: ");
          __sb.Append(E4== null ? "<null>" : E4.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Argument struct for reading a ClipGroup, holding a single string under field ID 1.
    /// </summary>
    [global::System.Serializable]
    public class GetClipGroup_args : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
      private string _name;

      [global::System.Serializable]
      public struct Isset {
        public bool name;
      }

      /// <summary>
      /// Stores the string as given. Assigning null or an empty string still sets the flag; Write
      /// then omits a null but sends an empty string.
      /// </summary>
      public string Name {
        get {
          return _name;
        }
        set {
          __isset.name = true;
          this._name = value;
        }
      }


      public Isset __isset;
    
      public GetClipGroup_args() {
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
                // The string is read only when the wire type is String; any other type under ID 1
                // is skipped and Name stays as it was.
                if (field.Type == Thrift.Protocol.TType.String) {
                  Name = iprot.ReadString();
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
      /// Sends the name under ID 1 only when it is flagged and non-null, then always the Stop
      /// marker.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetClipGroup_args");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          // Both checks are needed: the flag shows the name was assigned, and the null check keeps
          // a null from reaching WriteString.
          if (Name != null && __isset.name) {
            field.Name = "name";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Name);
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
      /// Yields GetClipGroup_args(Name: value) when the name is flagged and non-null, and
      /// GetClipGroup_args() otherwise.
      /// </summary>
      public override string ToString() {
        StringBuilder __sb = new StringBuilder("GetClipGroup_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          // The string is appended as is, without quotes, and the check above keeps a null from
          // reaching this line.
          __sb.Append(Name);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    [global::System.Serializable]
    public partial class GetClipGroup_result : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase {
      /// <summary>
      /// Backing fields for the six possible outcomes; each one is paired with a flag in __isset
      /// through its property setter.
      /// </summary>
      private ClipGroup _success;
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      /// <summary>
      /// Holds the ClipGroup written and read under field ID 0; the setter flags it even when given
      /// null.
      /// </summary>
      public ClipGroup Success {
        get {
          return _success;
        }
        set {
          __isset.success = true;
          this._success = value;
        }
      }

      public ElementDoesNotExist E1 {
        get {
          return _e1;
        }
        set {
          __isset.e1 = true;
          this._e1 = value;
        }
      }

      public ProcessInCriticalErrorState E2 {
        get {
          return _e2;
        }
        set {
          __isset.e2 = true;
          this._e2 = value;
        }
      }

      public ServiceLockTimeout E3 {
        get {
          return _e3;
        }
        set {
          __isset.e3 = true;
          this._e3 = value;
        }
      }

      public ElementHasWrongType E4 {
        get {
          return _e4;
        }
        set {
          __isset.e4 = true;
          this._e4 = value;
        }
      }

      public InvalidRelativePath E5 {
        get {
          return _e5;
        }
        set {
          __isset.e5 = true;
          this._e5 = value;
        }
      }


      /// <summary>
      /// Flags consulted by Write and ToString; Read sets them indirectly because it assigns
      /// through the properties.
      /// </summary>
      public Isset __isset;
    
      public GetClipGroup_result() {
      }

      /// <summary>
      /// Reads IDs 0 to 5 into Success and E1 to E5, each as a nested struct. The layout matches
      /// GetGroup3d_result except that ID 0 holds a ClipGroup rather than a Group3d.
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
              // A new ClipGroup is constructed for each ID 0 field, so if ID 0 appears twice in
              // the stream only the last one is kept.
              case 0:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  Success = new ClipGroup();
                  Success.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E1 = new ElementDoesNotExist();
                  E1.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E2 = new ProcessInCriticalErrorState();
                  E2.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E3 = new ServiceLockTimeout();
                  E3.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E4 = new ElementHasWrongType();
                  E4.Read(iprot);
                } else { 
                  Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == Thrift.Protocol.TType.Struct) {
                  E5 = new InvalidRelativePath();
                  E5.Read(iprot);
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
      /// Follows the same priority chain as the other results, with Success first, so a result that
      /// has both Success and an alternative member flagged sends only Success.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetClipGroup_result");
          oprot.WriteStructBegin(struc);
          Thrift.Protocol.TField field = new Thrift.Protocol.TField();
          // A flagged but null Success ends the chain here without writing anything, even if a
          // later member is flagged too.
          if (this.__isset.success) {
            if (Success != null) {
              field.Name = "Success";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              Success.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
              field.Type = Thrift.Protocol.TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              E5.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          // Written unconditionally so the reader's field loop ends even for an empty result.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          // Restores the depth counter raised at the start, whether or not a nested Write threw.
          oprot.DecrementRecursionDepth();
        }
      }

    }

  }
}
