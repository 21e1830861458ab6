/*
 * Encodes the arguments and outcomes of the reflect and reset-transformation calls to and from an
 * Apache Thrift protocol stream, and renders them as text for diagnostics. Each class keeps
 * private fields behind properties whose setters raise a matching flag in the class's Isset
 * struct. Write and ToString look at those flags, and Read fills fields through the same setters,
 * so a decoded object's flags show which fields arrived. Read walks field headers until the stop
 * marker, picks a field by its ID and wire type, and skips any field it does not expect. A result
 * class can hold several exception structs, but Write sends at most one of them.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;


namespace sytavex.thrift
{
  public partial class ServiceInterface
  {

    public partial class Reflect_result : TBase
    {

      /// <summary>
      /// Builds "Reflect_result(" and then each exception field that is both non-null and flagged,
      /// in order E1 to E6, then ")". With only E2 and E5 set, the text is "Reflect_result(E2: …,
      /// E5: …)". With none set, it is "Reflect_result()".
      /// </summary>
      public override string ToString()
      {
          var __sb = new StringBuilder("Reflect_result(");
          // __first stays true until the first entry is appended, so ", " goes only between
          // entries and never before the first one.
          bool __first = true;
          if (E1 != null && __isset.e1) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("E1: ");
            __sb.Append(E1== null ? "<null>" : E1.ToString());
          }
          if (E2 != null && __isset.e2) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("E2: ");
            __sb.Append(E2== null ? "<null>" : E2.ToString());
          }
          if (E3 != null && __isset.e3) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("E3: ");
            __sb.Append(E3== null ? "<null>" : E3.ToString());
          }
          if (E4 != null && __isset.e4) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("E4: ");
            __sb.Append(E4== null ? "<null>" : E4.ToString());
          }
          if (E5 != null && __isset.e5) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("E5: ");
            __sb.Append(E5== null ? "<null>" : E5.ToString());
          }
          if (E6 != null && __isset.e6) {
            if(!__first) { __sb.Append(", "); }
            __first = false;
            __sb.Append("E6: ");
            __sb.Append(E6== null ? "<null>" : E6.ToString());
          }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    [Serializable]
    public partial class ReflectWithReference_args : TBase
    {
      /// <summary>
      /// The call's inputs are reached only through the properties below, so every assignment also
      /// marks that field as present for Write and ToString.
      /// </summary>
      private string _name;
      private ReferencePlane _plane;
      private Vector3D _referencePoint;

      /// <summary>
      /// A new instance has every flag false because Isset is a struct with default values, so
      /// nothing but the stop marker is written until a property is assigned.
      /// </summary>
      public Isset __isset;

      public string Name
      {
        get
        {
          return _name;
        }
        // Assigning raises the flag even when the value is null; Write and ToString still test
        // Name for null, so a raised flag alone does not put a name on the wire.
        set
        {
          __isset.name = true;
          this._name = value;
        }
      }

      public ReferencePlane Plane
      {
        get
        {
          return _plane;
        }
        // ReferencePlane is a value type with no null state, so its flag alone decides whether it
        // is sent; an unassigned Plane holds the enum's zero value.
        set
        {
          __isset.plane = true;
          this._plane = value;
        }
      }

      public Vector3D ReferencePoint
      {
        get
        {
          return _referencePoint;
        }
        // Assigning null raises the flag, but Write omits the point because it also requires a
        // non-null reference.
        set
        {
          __isset.referencePoint = true;
          this._referencePoint = value;
        }
      }


      /// <summary>
      /// Leaves every field unset; callers either assign properties before Write or call Read to
      /// populate them.
      /// </summary>
      public ReflectWithReference_args()
      {
      }

      /// <summary>
      /// The recursion depth is raised before reading and lowered in finally, so the nested
      /// Vector3D read counts toward the protocol's depth limit and an exception mid-read does not
      /// leave the counter raised.
      /// </summary>
      public void Read (TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          TField field;
          iprot.ReadStructBegin();
          // Fields may arrive in any order or not at all; each header is matched by ID, and its
          // wire type is checked before the value is decoded.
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
                  // Skip consumes the whole value of the unexpected type, so the next
                  // ReadFieldBegin starts on a field header instead of in the middle of a value.
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.I32) {
                  // The cast keeps any integer received, including values that match no named
                  // ReferencePlane member.
                  Plane = (ReferencePlane)iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  // A new Vector3D is assigned first, which raises the flag, and is then filled
                  // from the stream, so an earlier point object held by this instance is replaced,
                  // not overwritten.
                  ReferencePoint = new Vector3D();
                  ReferencePoint.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Unknown IDs are consumed and dropped, so a peer that sends extra fields does not
              // break this reader.
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // ReadFieldEnd follows every field, including skipped ones, to keep the protocol's
            // per-field state balanced.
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
      /// Writes the struct header, then each present field with the same ID and wire type that Read
      /// expects (1 string, 2 i32, 3 struct), then the stop marker.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("reflectWithReference_args");
          oprot.WriteStructBegin(struc);
          // One TField is reused for every field; its Name, Type and ID are all overwritten before
          // each WriteFieldBegin.
          TField field = new TField();
          if (Name != null && __isset.name) {
            field.Name = "name";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Name);
            oprot.WriteFieldEnd();
          }
          // Plane needs only its flag, because the enum cannot be null; it is written as its
          // underlying integer.
          if (__isset.plane) {
            field.Name = "plane";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)Plane);
            oprot.WriteFieldEnd();
          }
          if (ReferencePoint != null && __isset.referencePoint) {
            field.Name = "referencePoint";
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            ReferencePoint.Write(oprot);
            oprot.WriteFieldEnd();
          }
          // The stop marker ends the reader's field loop; without it, the reader would treat the
          // bytes that follow as more fields.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Uses Write's rules for which fields appear. For example, with Name "box" and Plane set but
      /// no point, the text is "reflectWithReference_args(Name: box, Plane: …)". Plane goes through
      /// the enum's ToString, so it shows the member name, or the bare number when the value has no
      /// name.
      /// </summary>
      public override string ToString() {
        var __sb = new StringBuilder("reflectWithReference_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          __sb.Append(Name);
        }
        if (__isset.plane) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Plane: ");
          __sb.Append(Plane);
        }
        if (ReferencePoint != null && __isset.referencePoint) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ReferencePoint: ");
          __sb.Append(ReferencePoint== null ? "<null>" : ReferencePoint.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

      /// <summary>
      /// Holds one bool per field; the property setters are the only code here that sets them, and
      /// nothing in these classes clears them.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool name;
        public bool plane;
        public bool referencePoint;
      }

    }


    [Serializable]
    public partial class ReflectWithReference_result : TBase
    {
      /// <summary>
      /// Six slots, one for each exception type the call can report back. Read may fill several
      /// slots if several fields arrive, but Write sends only one.
      /// </summary>
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;
      private InvalidTransformParam _e6;

      public Isset __isset;

      /// <summary>
      /// The named element was not found in the Scene
      /// <seealso cref="ElementDoesNotExist"/>
      /// </summary>
      public ElementDoesNotExist E1
      {
        get
        {
          return _e1;
        }
        // As with every setter here, assigning null still raises the flag, and Write then sends
        // nothing for this slot.
        set
        {
          __isset.e1 = true;
          this._e1 = value;
        }
      }

      public ProcessInCriticalErrorState E2
      {
        get
        {
          return _e2;
        }
        set
        {
          __isset.e2 = true;
          this._e2 = value;
        }
      }

      /// <summary>
      /// Accessing the scene element failed because of another client's action
      /// <seealso cref="ServiceLockTimeout"/>
      /// </summary>
      public ServiceLockTimeout E3
      {
        get
        {
          return _e3;
        }
        set
        {
          __isset.e3 = true;
          this._e3 = value;
        }
      }

      public ElementHasWrongType E4
      {
        get
        {
          return _e4;
        }
        set
        {
          __isset.e4 = true;
          this._e4 = value;
        }
      }

      public InvalidRelativePath E5
      {
        get
        {
          return _e5;
        }
        set
        {
          __isset.e5 = true;
          this._e5 = value;
        }
      }

      public InvalidTransformParam E6
      {
        get
        {
          return _e6;
        }
        set
        {
          __isset.e6 = true;
          this._e6 = value;
        }
      }


      /// <summary>
      /// Leaves every slot and flag unset; an instance written in this state carries no exception.
      /// </summary>
      public ReflectWithReference_result()
      {
      }

      /// <summary>
      /// Each known ID creates its exception object through the property, which raises its flag,
      /// and then reads it in place. A field with a known ID but a non-struct wire type is skipped,
      /// so its slot stays unset.
      /// </summary>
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
                if (field.Type == TType.Struct) {
                  E1 = new ElementDoesNotExist();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ProcessInCriticalErrorState();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ServiceLockTimeout();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ElementHasWrongType();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new InvalidRelativePath();
                  E5.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 6:
                if (field.Type == TType.Struct) {
                  E6 = new InvalidTransformParam();
                  E6.Read(iprot);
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

      /// <summary>
      /// The else-if chain sends at most one exception: the first flagged slot in order e1 to e6.
      /// With e2 and e4 both flagged, only E2 is written. If e1 is flagged but E1 is null, the
      /// chain stops there and writes no exception field, even when E3 is also set.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("reflectWithReference_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();

          if (__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
              field.Type = TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              E5.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e6) {
            if (E6 != null) {
              field.Name = "E6";
              field.Type = TType.Struct;
              field.ID = 6;
              oprot.WriteFieldBegin(field);
              E6.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          // The stop marker is written even when no exception was, so the receiver reads back an
          // empty struct with every flag false.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Unlike Write, this lists every flagged non-null exception, so the text can show more
      /// exceptions than would go on the wire.
      /// </summary>
      public override string ToString() {
        var __sb = new StringBuilder("reflectWithReference_result(");
        bool __first = true;
        if (E1 != null && __isset.e1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E1: ");
          __sb.Append(E1== null ? "<null>" : E1.ToString());
        }
        if (E2 != null && __isset.e2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E2: ");
          __sb.Append(E2== null ? "<null>" : E2.ToString());
        }
        if (E3 != null && __isset.e3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E3: ");
          __sb.Append(E3== null ? "<null>" : E3.ToString());
        }
        if (E4 != null && __isset.e4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E4: ");
          __sb.Append(E4== null ? "<null>" : E4.ToString());
        }
        if (E5 != null && __isset.e5) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E5: ");
          __sb.Append(E5== null ? "<null>" : E5.ToString());
        }
        if (E6 != null && __isset.e6) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E6: ");
          __sb.Append(E6== null ? "<null>" : E6.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

      /// <summary>
      /// Flags for the six exception slots; more than one can be true at once after Read or after
      /// several assignments.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
        public bool e6;
      }
    }


    [Serializable]
    public partial class ResetTransformation_args : TBase
    {
      /// <summary>
      /// The only input of the reset call: the name passed to the remote service.
      /// </summary>
      private string _name;

      public Isset __isset;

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


      public ResetTransformation_args()
      {
      }

      /// <summary>
      /// Uses the same loop as the other readers, but only ID 1 with a string type is kept. An
      /// empty struct therefore leaves Name null and its flag false.
      /// </summary>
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

      /// <summary>
      /// Name is sent only when it is flagged and non-null; otherwise the message holds only the
      /// struct header and the stop marker.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("resetTransformation_args");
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
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Produces "resetTransformation_args(Name: x)" for a flagged name "x", or
      /// "resetTransformation_args()" when no name is set.
      /// </summary>
      public override string ToString() {
        var __sb = new StringBuilder("resetTransformation_args(");
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Name: ");
          __sb.Append(Name);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

      [Serializable]
      public struct Isset {
        public bool name;
      }

    }


    [Serializable]
    public partial class ResetTransformation_result : TBase
    {
      /// <summary>
      /// Five exception slots; unlike ReflectWithReference_result there is no InvalidTransformParam
      /// slot, so an incoming field with ID 6 falls to the default case and is skipped.
      /// </summary>
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;

      public Isset __isset;

      /// <summary>
      /// The named element was not found in the Scene
      /// <seealso cref="ElementDoesNotExist"/>
      /// </summary>
      public ElementDoesNotExist E1
      {
        get
        {
          return _e1;
        }
        // Assigning raises e1 even for null; because Write checks e1 first, a null E1 with its
        // flag raised stops any other exception from being sent.
        set
        {
          __isset.e1 = true;
          this._e1 = value;
        }
      }

      public ProcessInCriticalErrorState E2
      {
        get
        {
          return _e2;
        }
        set
        {
          __isset.e2 = true;
          this._e2 = value;
        }
      }

      /// <summary>
      /// Accessing the scene element failed because of another client's action
      /// <seealso cref="ServiceLockTimeout"/>
      /// </summary>
      public ServiceLockTimeout E3
      {
        get
        {
          return _e3;
        }
        set
        {
          __isset.e3 = true;
          this._e3 = value;
        }
      }

      public ElementHasWrongType E4
      {
        get
        {
          return _e4;
        }
        set
        {
          __isset.e4 = true;
          this._e4 = value;
        }
      }

      public InvalidRelativePath E5
      {
        get
        {
          return _e5;
        }
        set
        {
          __isset.e5 = true;
          this._e5 = value;
        }
      }


      public ResetTransformation_result()
      {
      }

      /// <summary>
      /// Reads IDs 1 to 5 as exception structs, each through its property so its flag is raised;
      /// other IDs, and known IDs with a non-struct type, are consumed without effect.
      /// </summary>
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
                if (field.Type == TType.Struct) {
                  E1 = new ElementDoesNotExist();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new ProcessInCriticalErrorState();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ServiceLockTimeout();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ElementHasWrongType();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new InvalidRelativePath();
                  E5.Read(iprot);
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

      /// <summary>
      /// Sends at most one exception, chosen by the first raised flag in order e1 to e5; for
      /// example, with e3 and e5 raised only E3 is written, provided it is non-null.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct("resetTransformation_result");
          oprot.WriteStructBegin(struc);
          TField field = new TField();

          if (__isset.e1) {
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e2) {
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e3) {
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e4) {
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e5) {
            if (E5 != null) {
              field.Name = "E5";
              field.Type = TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              E5.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          // The stop marker is written whether or not an exception was, so an empty result reads
          // back with every flag false.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Lists every flagged non-null exception in order E1 to E5, unlike Write, which picks only
      /// the first flagged slot.
      /// </summary>
      public override string ToString() {
        var __sb = new StringBuilder("resetTransformation_result(");
        bool __first = true;
        if (E1 != null && __isset.e1) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E1: ");
          __sb.Append(E1== null ? "<null>" : E1.ToString());
        }
        if (E2 != null && __isset.e2) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E2: ");
          __sb.Append(E2== null ? "<null>" : E2.ToString());
        }
        if (E3 != null && __isset.e3) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E3: ");
          __sb.Append(E3== null ? "<null>" : E3.ToString());
        }
        if (E4 != null && __isset.e4) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E4: ");
          __sb.Append(E4== null ? "<null>" : E4.ToString());
        }
        if (E5 != null && __isset.e5) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("E5: ");
          __sb.Append(E5== null ? "<null>" : E5.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

      /// <summary>
      /// Flags for the five exception slots; none are set by construction.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }
    }


    [Serializable]
    public partial class ApplyTransformation_args : TBase
    {
      /// <summary>
      /// The name passed to the apply call, reached only through the Name property so its presence
      /// flag stays accurate.
      /// </summary>
      private string _name;

      public Isset __isset;

      public string Name
      {
        get
        {
          return _name;
        }
        // Raises __isset.name on every assignment, including null, so the flag records that Name
        // was assigned, not that it holds a value.
        set
        {
          __isset.name = true;
          this._name = value;
        }
      }


      /// <summary>
      /// Leaves Name null and its flag false until the property is assigned.
      /// </summary>
      public ApplyTransformation_args()
      {
      }

    }

  }
}
