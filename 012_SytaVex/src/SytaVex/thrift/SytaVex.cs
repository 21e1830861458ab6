/*
 * Serialization for two Thrift calls, one taking a name, a scale factor and a reference point and
 * one taking a name and a reflection plane, plus six-slot exception results and the text form of
 * Scale_result. Each property setter raises a matching flag in its class's public Isset struct.
 * Read, Write and ToString all consult those flags, so a field counts as present only once it has
 * been assigned. Read walks field headers until a Stop marker, dispatches on field ID and skips
 * unknown IDs or wrong wire types, while Write emits present fields in ID order and ends with a
 * Stop marker. Both bracket their work with the protocol's recursion-depth counter.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace sytavex.thrift {
  public partial class ServiceInterface {

public partial class Scale_result : TBase {
      /// <summary>
      /// One flag per exception slot, e1 to e6; ToString prints a slot only when its flag is set
      /// and its value is non-null.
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

      public override string ToString() {
        StringBuilder __sb = new StringBuilder(e.cy("", 60165));
        // __first stays true until a field is printed, so the separator goes only between entries;
        // with nothing set the output is just the opening and closing text.
        bool __first = true;
        // The flag alone is not enough, because a setter given null still raises it; the null test
        // keeps such a slot out of the output.
        if (E1 != null && __isset.e1) {
          if(!__first) { __sb.Append(e.cy("", 62528)); }
          __first = false;
          __sb.Append(e.cy("", 57946));
          __sb.Append(E1== null ? e.cy("", 60831) : E1.ToString());
        }
        if (E2 != null && __isset.e2) {
          if(!__first) { __sb.Append(e.cy("", 62528)); }
          __first = false;
          __sb.Append(e.cy("", 63570));
          __sb.Append(E2== null ? e.cy("", 60831) : E2.ToString());
        }
        if (E3 != null && __isset.e3) {
          if(!__first) { __sb.Append(e.cy("", 62528)); }
          __first = false;
          __sb.Append(e.cy("", 63285));
          __sb.Append(E3== null ? e.cy("", 60831) : E3.ToString());
        }
        if (E4 != null && __isset.e4) {
          if(!__first) { __sb.Append(e.cy("", 62528)); }
          __first = false;
          __sb.Append(e.cy("", 62837));
          __sb.Append(E4== null ? e.cy("", 60831) : E4.ToString());
        }
        if (E5 != null && __isset.e5) {
          if(!__first) { __sb.Append(e.cy("", 62528)); }
          __first = false;
          __sb.Append(e.cy("", 62019));
          __sb.Append(E5== null ? e.cy("", 60831) : E5.ToString());
        }
        if (E6 != null && __isset.e6) {
          if(!__first) { __sb.Append(e.cy("", 62528)); }
          __first = false;
          __sb.Append(e.cy("", 61672));
          __sb.Append(E6== null ? e.cy("", 60831) : E6.ToString());
        }
        // The closing text is appended even when no slot was printed.
        __sb.Append(e.cy("", 57414));
        return __sb.ToString();
      }
    }


    [Serializable]
public partial class ScaleWithReference_args : TBase {
      /// <summary>
      /// Assign these through the properties rather than directly, since a direct write leaves the
      /// Isset flag false and Write and ToString would then omit the value.
      /// </summary>
      private string _name;
      private double _scaleFactor;
      private Vector3D _referencePoint;

      /// <summary>
      /// The setter raises the flag even for null, which is why Write and ToString test for null as
      /// well as the flag.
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

      /// <summary>
      /// A double has no null state, so the flag is the only sign of presence; an unassigned factor
      /// reads as 0.0 but is never written.
      /// </summary>
      public double ScaleFactor {
        get {
          return _scaleFactor;
        }
        set {
          __isset.scaleFactor = true;
          this._scaleFactor = value;
        }
      }

      /// <summary>
      /// The setter stores the reference it is given; Read replaces it with a freshly built
      /// Vector3D.
      /// </summary>
      public Vector3D ReferencePoint {
        get {
          return _referencePoint;
        }
        set {
          __isset.referencePoint = true;
          this._referencePoint = value;
        }
      }


      /// <summary>
      /// Public and mutable: clearing a flag hides that field from Write and ToString without
      /// touching the stored value.
      /// </summary>
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool name;
        public bool scaleFactor;
        public bool referencePoint;
      }

      /// <summary>
      /// All flags start false, so a new instance that is written unchanged produces only the Stop
      /// marker.
      /// </summary>
      public ScaleWithReference_args() {
      }

      public void Read (TProtocol iprot)
      {
        // The increment is paired with the decrement in the finally block, which keeps the
        // protocol's depth count balanced even when a read throws; nested struct reads raise it
        // further.
        iprot.IncrementRecursionDepth();
        try
        {
          TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            // A Stop-typed header ends the loop before its ID is looked at.
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                // If the expected ID arrives with another wire type, the value is skipped and Name
                // stays unassigned, with its flag still false.
                if (field.Type == TType.String) {
                  Name = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Double) {
                  ScaleFactor = iprot.ReadDouble();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  // The new Vector3D is assigned, and its flag raised, before its own Read runs;
                  // if that nested read throws, the partly filled object stays in place.
                  ReferencePoint = new Vector3D();
                  ReferencePoint.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Unknown IDs are skipped whole, so a message carrying extra fields still decodes.
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // ReadFieldEnd runs after every field, including skipped ones, to keep the protocol's
            // framing in step.
            iprot.ReadFieldEnd();
          }
          // Fields that never arrived are not enforced; they stay unassigned with false flags.
          iprot.ReadStructEnd();
        }
        finally
        {
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Fields go out in ID order 1, 2, 3, and each one is emitted only if present.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct(e.cy("", 58339));
          oprot.WriteStructBegin(struc);
          // One TField is reused, and each block overwrites its Name, Type and ID before
          // WriteFieldBegin.
          TField field = new TField();
          if (Name != null && __isset.name) {
            field.Name = e.cy("", 58550);
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Name);
            oprot.WriteFieldEnd();
          }
          // The flag alone decides here, because the value type cannot be null.
          if (__isset.scaleFactor) {
            field.Name = e.cy("", 58507);
            field.Type = TType.Double;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteDouble(ScaleFactor);
            oprot.WriteFieldEnd();
          }
          if (ReferencePoint != null && __isset.referencePoint) {
            field.Name = e.cy("", 59131);
            field.Type = TType.Struct;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            // The nested struct writes its own begin, fields, Stop marker and end.
            ReferencePoint.Write(oprot);
            oprot.WriteFieldEnd();
          }
          // Read loops until this marker, so it is written even when no field was present.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Example: with Name "a" and ScaleFactor 2 assigned, the output holds two labelled entries
      /// with one separator between them. The double is formatted by StringBuilder.Append under the
      /// current culture, and ReferencePoint goes through its own ToString.
      /// </summary>
      public override string ToString() {
        StringBuilder __sb = new StringBuilder(e.cy("", 62404));
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(e.cy("", 58374)); }
          __first = false;
          __sb.Append(e.cy("", 60111));
          __sb.Append(Name);
        }
        if (__isset.scaleFactor) {
          if(!__first) { __sb.Append(e.cy("", 58374)); }
          __first = false;
          __sb.Append(e.cy("", 58247));
          __sb.Append(ScaleFactor);
        }
        if (ReferencePoint != null && __isset.referencePoint) {
          if(!__first) { __sb.Append(e.cy("", 58374)); }
          __first = false;
          __sb.Append(e.cy("", 62514));
          __sb.Append(ReferencePoint);
        }
        __sb.Append(e.cy("", 59507));
        return __sb.ToString();
      }
    }


    [Serializable]
public partial class ScaleWithReference_result : TBase {
      /// <summary>
      /// Six exception slots; Read can fill several of them, but Write emits at most one.
      /// </summary>
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;
      private InvalidTransformParam _e6;

      /// <summary>
      /// Each setter raises its slot's flag, null included, so a slot can be flagged while holding
      /// no value.
      /// </summary>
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

      public InvalidTransformParam E6 {
        get {
          return _e6;
        }
        set {
          __isset.e6 = true;
          this._e6 = value;
        }
      }


      /// <summary>
      /// The same flags drive both the precedence in Write and the filtering in ToString.
      /// </summary>
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
        public bool e6;
      }

      public ScaleWithReference_result() {
      }

      /// <summary>
      /// Each slot whose ID arrives with struct type gets a new instance read in place. If several
      /// exception fields arrive, all of them are stored.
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
              // Example: a message with field 3 as a struct sets E3 and its flag. A field 3 sent
              // as any other type is skipped, and E3 stays null.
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
              // IDs outside 1 to 6 are skipped.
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
      /// The else-if chain writes only the first flagged slot in ID order. With e2 and e5 both set,
      /// only E2 is written. If e1 is flagged but E1 is null, the chain stops there and no
      /// exception field is written at all.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct(e.cy("", 58183));
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = e.cy("", 63313);
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = e.cy("", 57966);
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = e.cy("", 61135);
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = e.cy("", 61849);
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = e.cy("", 59156);
              field.Type = TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              E5.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e6) {
            if (E6 != null) {
              field.Name = e.cy("", 58993);
              field.Type = TType.Struct;
              field.ID = 6;
              oprot.WriteFieldBegin(field);
              E6.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          // With no flag set, only the Stop marker is written, giving an empty result struct.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Unlike Write, this prints every flagged non-null slot, so a result holding two exceptions
      /// shows both.
      /// </summary>
      public override string ToString() {
        StringBuilder __sb = new StringBuilder(e.cy("", 62014));
        bool __first = true;
        if (E1 != null && __isset.e1) {
          if(!__first) { __sb.Append(e.cy("", 61656)); }
          __first = false;
          __sb.Append(e.cy("", 59239));
          __sb.Append(E1== null ? e.cy("", 60129) : E1.ToString());
        }
        if (E2 != null && __isset.e2) {
          if(!__first) { __sb.Append(e.cy("", 61656)); }
          __first = false;
          __sb.Append(e.cy("", 58040));
          __sb.Append(E2== null ? e.cy("", 60129) : E2.ToString());
        }
        if (E3 != null && __isset.e3) {
          if(!__first) { __sb.Append(e.cy("", 61656)); }
          __first = false;
          __sb.Append(e.cy("", 62162));
          __sb.Append(E3== null ? e.cy("", 60129) : E3.ToString());
        }
        if (E4 != null && __isset.e4) {
          if(!__first) { __sb.Append(e.cy("", 61656)); }
          __first = false;
          __sb.Append(e.cy("", 60425));
          __sb.Append(E4== null ? e.cy("", 60129) : E4.ToString());
        }
        if (E5 != null && __isset.e5) {
          if(!__first) { __sb.Append(e.cy("", 61656)); }
          __first = false;
          __sb.Append(e.cy("", 57404));
          __sb.Append(E5== null ? e.cy("", 60129) : E5.ToString());
        }
        if (E6 != null && __isset.e6) {
          if(!__first) { __sb.Append(e.cy("", 61656)); }
          __first = false;
          __sb.Append(e.cy("", 61780));
          __sb.Append(E6== null ? e.cy("", 60129) : E6.ToString());
        }
        __sb.Append(e.cy("", 60076));
        return __sb.ToString();
      }
    }


    [Serializable]
public partial class Reflect_args : TBase {
      /// <summary>
      /// Carries a name and a plane selector; the enum is sent on the wire as a 32-bit integer.
      /// </summary>
      private string _name;
      private ReferencePlane _reflectionPlane;

      /// <summary>
      /// As in the other classes, the setter raises the flag even for null.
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

      /// <summary>
      /// Enum value type, so the flag is the only sign of presence, and an unassigned plane holds
      /// the enum's zero value.
      /// </summary>
      public ReferencePlane ReflectionPlane {
        get {
          return _reflectionPlane;
        }
        set {
          __isset.reflectionPlane = true;
          this._reflectionPlane = value;
        }
      }


      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool name;
        public bool reflectionPlane;
      }

      public Reflect_args() {
      }

      public void Read (TProtocol iprot)
      {
        // Balanced by the decrement in finally, as in the other Read methods.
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
                // A C# enum cast does not validate, so an integer that matches no named
                // ReferencePlane member is still stored as-is.
                if (field.Type == TType.I32) {
                  ReflectionPlane = (ReferencePlane)iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Unknown IDs are skipped so that extra fields do not break decoding.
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
      /// Name is written when it is non-null and flagged; the plane is written whenever flagged.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct(e.cy("", 58159));
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Name != null && __isset.name) {
            field.Name = e.cy("", 62374);
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Name);
            oprot.WriteFieldEnd();
          }
          if (__isset.reflectionPlane) {
            field.Name = e.cy("", 60660);
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            // Cast back to its underlying int, so whatever value Read stored goes out unchanged.
            oprot.WriteI32((int)ReflectionPlane);
            oprot.WriteFieldEnd();
          }
          // Terminates the field list for the reader's loop.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Appending the enum prints its member name, or the bare number for a value that matches no
      /// member.
      /// </summary>
      public override string ToString() {
        StringBuilder __sb = new StringBuilder(e.cy("", 60660));
        bool __first = true;
        if (Name != null && __isset.name) {
          if(!__first) { __sb.Append(e.cy("", 61297)); }
          __first = false;
          __sb.Append(e.cy("", 57874));
          __sb.Append(Name);
        }
        // Only the flag is tested, for the same value-type reason as in Write.
        if (__isset.reflectionPlane) {
          if(!__first) { __sb.Append(e.cy("", 61297)); }
          __first = false;
          __sb.Append(e.cy("", 59738));
          __sb.Append(ReflectionPlane);
        }
        __sb.Append(e.cy("", 63477));
        return __sb.ToString();
      }
    }


    [Serializable]
public partial class Reflect_result : TBase {
      /// <summary>
      /// Same six exception slots as ScaleWithReference_result, and the same precedence rule when
      /// written.
      /// </summary>
      private ElementDoesNotExist _e1;
      private ProcessInCriticalErrorState _e2;
      private ServiceLockTimeout _e3;
      private ElementHasWrongType _e4;
      private InvalidRelativePath _e5;
      private InvalidTransformParam _e6;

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

      public InvalidTransformParam E6 {
        get {
          return _e6;
        }
        set {
          __isset.e6 = true;
          this._e6 = value;
        }
      }


      /// <summary>
      /// Each flag is raised by its setter, null included.
      /// </summary>
      public Isset __isset;
      [Serializable]
      public struct Isset {
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
        public bool e6;
      }

      public Reflect_result() {
      }

      /// <summary>
      /// Fills every exception slot that arrives with struct type and skips the rest, so several
      /// slots can end up set.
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
              // Unrecognised field IDs are consumed and dropped.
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
      /// Only the lowest-numbered flagged slot is considered. If its value is null, nothing but the
      /// Stop marker is written, even when later slots hold exceptions.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          TStruct struc = new TStruct(e.cy("", 59369));
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (this.__isset.e1) {
            if (E1 != null) {
              field.Name = e.cy("", 61889);
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e2) {
            if (E2 != null) {
              field.Name = e.cy("", 58699);
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e3) {
            if (E3 != null) {
              field.Name = e.cy("", 58282);
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e4) {
            if (E4 != null) {
              field.Name = e.cy("", 58590);
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e5) {
            if (E5 != null) {
              field.Name = e.cy("", 63707);
              field.Type = TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              E5.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (this.__isset.e6) {
            if (E6 != null) {
              field.Name = e.cy("", 62888);
              field.Type = TType.Struct;
              field.ID = 6;
              oprot.WriteFieldBegin(field);
              E6.Write(oprot);
              oprot.WriteFieldEnd();
            }
          }
          // Always written, so a result with no exception decodes as an empty struct.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }
}
  }
}
