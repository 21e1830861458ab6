#pragma warning disable 8618

using System;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  public partial class ServiceInterface
  {
    public partial class FunctionModuleSetProperty_args : TBase
    {

      /// <summary>
      /// One flag per member; a default struct has every flag false, and a flag records that a
      /// value was assigned, not that the value is non-null.
      /// </summary>
      [Serializable]
      public struct Isset
      {
        public bool functionModuleUID;
        public bool propertyName;
        public bool propertyValue;
      }

      /// <summary>
      /// Builds a readable form listing only members that are both flagged and non-null, separated
      /// by ", " and wrapped in the type name. For example, with only PropertyName "speed" set it
      /// returns "FunctionModuleSetProperty_args(PropertyName: speed)", and with nothing set it
      /// returns "FunctionModuleSetProperty_args()".
      /// </summary>
      public override string ToString()
      {
        var __sb__ = new  System.Text.StringBuilder( "FunctionModuleSetProperty_args(");
        // Cleared after the first appended member so the ", " separator goes only between members,
        // never before the first one.
        bool __first__ = true;

        if(FunctionModuleUID != null && __isset.functionModuleUID){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "FunctionModuleUID: ");
          // The string is appended as is, so an empty value shows as "FunctionModuleUID: " with
          // nothing after the colon.
          __sb__.Append(FunctionModuleUID);
        }

        if(PropertyName != null && __isset.propertyName){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "PropertyName: ");
          __sb__.Append(PropertyName);
        }

        if(PropertyValue != null && __isset.propertyValue){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "PropertyValue: ");
          __sb__.Append(PropertyValue);
        }
        __sb__.Append(")");
        return __sb__.ToString();
      }

    }
  }


  public partial class ServiceInterface
  {
    /// <summary>
    /// Reply record for the set-property call: it has no success value, only seven optional error
    /// structs at field IDs 1 through 7, so a record with no flag raised carries no error on the
    /// wire.
    /// </summary>
    [Serializable]
    public class FunctionModuleSetProperty_result : TBase
    {

      /// <summary>
      /// Public mutable struct field, so callers can read or clear flags directly; clearing a flag
      /// makes Write and ToString ignore that member even though its backing field still holds the
      /// value.
      /// </summary>
      public Isset __isset;

      [Serializable]
      public struct Isset
      {
        /// <summary>
        /// e1 through e7 track E1 through E7; the setters only ever set them to true, so a flag
        /// stays raised even after the property is assigned null.
        /// </summary>
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
        public bool e6;
        public bool e7;
      }
      private PropertyNotFound _e1;
      public PropertyNotFound E1
      {
        get
        {
          return _e1;
        }
        set
        {
          // Raised before the store and regardless of the value, so assigning null still counts as
          // set.
          __isset.e1 = true;
          this._e1 = value;
        }
      }

      private FunctionModuleNotExistent _e2;
      public FunctionModuleNotExistent E2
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

      private ClientNotRegisteredForFunctionModule _e3;
      public ClientNotRegisteredForFunctionModule E3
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

      private ProcessInCriticalErrorState _e4;
      public ProcessInCriticalErrorState E4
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

      private ServiceLockTimeout _e5;
      public ServiceLockTimeout E5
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

      private PropertyChangeFailed _e6;
      public PropertyChangeFailed E6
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

      private PropertySetError _e7;
      public PropertySetError E7
      {
        get
        {
          return _e7;
        }
        set
        {
          __isset.e7 = true;
          this._e7 = value;
        }
      }
      /// <summary>
      /// Leaves every error member null and every flag false, which Write turns into a record
      /// holding only the Stop marker.
      /// </summary>
      public FunctionModuleSetProperty_result()
      {
      }

      /// <summary>
      /// Fills the record from the protocol one field header at a time. A field with ID 1 to 7 and
      /// struct type creates and reads the matching error. Anything else, including a known ID with
      /// the wrong type, is skipped so the stream stays in step. If an ID repeats, the later struct
      /// replaces the earlier one.
      /// </summary>
      public void Read (TProtocol iprot)
      {
        // Raised before any reading so nested structs count against the protocol's recursion
        // limit; the finally block lowers it again on every exit path.
        iprot.IncrementRecursionDepth();
        try
        {
          TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            // The Stop marker ends the field list, and ReadFieldEnd is not called for it.
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                if (field.Type == TType.Struct) {
                  // Assigning through the property raises __isset.e1 before the nested Read runs,
                  // so the flag stays set even if that Read throws partway.
                  E1 = new PropertyNotFound();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new FunctionModuleNotExistent();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ClientNotRegisteredForFunctionModule();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ProcessInCriticalErrorState();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new ServiceLockTimeout();
                  E5.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 6:
                if (field.Type == TType.Struct) {
                  E6 = new PropertyChangeFailed();
                  E6.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 7:
                if (field.Type == TType.Struct) {
                  E7 = new PropertySetError();
                  E7.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // IDs outside 1 to 7 are skipped according to their wire type.
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // Runs after every non-Stop field, whether its value was read or skipped.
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
      /// Emits at most one error field: the else-if chain stops at the first raised flag in the
      /// order e1 to e7, and if that member is null nothing is written for it, even when a later
      /// flag is set. For example, with only E5 assigned, flags e1 to e4 are false, so the chain
      /// reaches e5 and writes field 5 followed by Stop.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          var struc = new TStruct("FunctionModuleSetProperty_result");
          oprot.WriteStructBegin(struc);
          // One TField instance is reused for whichever field is written, with Name, Type and ID
          // filled in before WriteFieldBegin.
          var field = new TField();

          if(__isset.e1){
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if(__isset.e2){
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if(__isset.e3){
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if(__isset.e4){
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if(__isset.e5){
            if (E5 != null) {
              field.Name = "E5";
              field.Type = TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              E5.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if(__isset.e6){
            if (E6 != null) {
              field.Name = "E6";
              field.Type = TType.Struct;
              field.ID = 6;
              oprot.WriteFieldBegin(field);
              E6.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e7 && E7 != null) {
              field.Name = "E7";
              field.Type = TType.Struct;
              field.ID = 7;
              oprot.WriteFieldBegin(field);
              E7.Write(oprot);
              oprot.WriteFieldEnd();
          }
          // Always written, so a record with no error still ends with the Stop marker that Read
          // looks for.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Unlike Write, this lists every member that is flagged and non-null, so several errors can
      /// appear together; each nested error's own ToString supplies its text.
      /// </summary>
      public override string ToString() {
        var __sb__ = new  System.Text.StringBuilder( "FunctionModuleSetProperty_result(");
        bool __first__ = true;

        if((E1 != null) && __isset.e1){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E1: ");
          __sb__.Append(E1== null ? "<null>" : E1.ToString());
        }

        if((E2 != null) && __isset.e2){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E2: ");
          __sb__.Append(E2== null ? "<null>" : E2.ToString());
        }

        if((E3 != null) && __isset.e3){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E3: ");
          __sb__.Append(E3== null ? "<null>" : E3.ToString());
        }

        if((E4 != null) && __isset.e4){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E4: ");
          __sb__.Append(E4== null ? "<null>" : E4.ToString());
        }

        if((E5 != null) && __isset.e5){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E5: ");
          __sb__.Append(E5== null ? "<null>" : E5.ToString());
        }

        if((E6 != null) && __isset.e6){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E6: ");
          __sb__.Append(E6== null ? "<null>" : E6.ToString());
        }

        if((E7 != null) && __isset.e7){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E7: ");
          __sb__.Append(E7== null ? "<null>" : E7.ToString());
        }
        __sb__.Append(")");
        return __sb__.ToString();
      }

    }
  }


  public partial class ServiceInterface
  {
    /// <summary>
    /// Request record for the get-property call, with the module identifier at field ID 1 and the
    /// property name at ID 2, both strings.
    /// </summary>
    [Serializable]
    public class FunctionModuleGetProperty_args : TBase
    {
      private string _functionModuleUID;
      private string _propertyName;

      public string FunctionModuleUID
      {
        get
        {
          return _functionModuleUID;
        }
        set
        {
          __isset.functionModuleUID = true;
          this._functionModuleUID = value;
        }
      }

      public string PropertyName
      {
        get
        {
          return _propertyName;
        }
        set
        {
          __isset.propertyName = true;
          this._propertyName = value;
        }
      }


      /// <summary>
      /// Value-type flags set by the property setters; the default instance has both false until a
      /// value is assigned or read.
      /// </summary>
      public Isset __isset;

      [Serializable]
      public struct Isset
      {
        public bool functionModuleUID;
        public bool propertyName;
      }
      public FunctionModuleGetProperty_args()
      {
      }

      /// <summary>
      /// Reads fields until Stop; string fields 1 and 2 go through the property setters, which
      /// raise their flags, and wrong types and unknown IDs are skipped. A field absent from the
      /// stream leaves its property null and its flag false.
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
                  FunctionModuleUID = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  PropertyName = iprot.ReadString();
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
      /// Unlike the result records, each member is tested on its own, so both fields can be
      /// written. A member that is null or unflagged is left out entirely rather than written
      /// empty. For example, FunctionModuleUID "m1" with PropertyName never assigned writes only
      /// field 1, then Stop.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          var struc = new TStruct("FunctionModuleGetProperty_args");
          oprot.WriteStructBegin(struc);
          var field = new TField();
          // Both tests matter: the flag alone would let a null string reach WriteString, and a
          // non-null value whose flag was cleared through __isset is also left out.
          if (FunctionModuleUID != null && __isset.functionModuleUID) {
            field.Name = "functionModuleUID";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(FunctionModuleUID);
            oprot.WriteFieldEnd();
          }
          if (PropertyName != null && __isset.propertyName) {
            field.Name = "propertyName";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PropertyName);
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
      /// Lists flagged, non-null members in field order; for example, FunctionModuleUID "m1" and
      /// PropertyName "p" give "FunctionModuleGetProperty_args(FunctionModuleUID: m1, PropertyName:
      /// p)".
      /// </summary>
      public override string ToString() {
        var __sb__ = new  System.Text.StringBuilder( "FunctionModuleGetProperty_args(");
        bool __first__ = true;

        if(FunctionModuleUID != null && __isset.functionModuleUID){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "FunctionModuleUID: ");
          __sb__.Append(FunctionModuleUID);
        }

        if(PropertyName != null && __isset.propertyName){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "PropertyName: ");
          __sb__.Append(PropertyName);
        }
        __sb__.Append(")");
        return __sb__.ToString();
      }

    }
  }


  public partial class ServiceInterface
  {
    /// <summary>
    /// Reply record for the get-property call. Field ID 0 carries the returned string, and IDs 1 to
    /// 5 carry the same first five error types as the set-property reply, without
    /// PropertyChangeFailed and PropertySetError.
    /// </summary>
    [Serializable]
    public class FunctionModuleGetProperty_result : TBase
    {
      private string _success;

      public string Success
      {
        get
        {
          return _success;
        }
        set
        {
          // Raised on any assignment, including null or an empty string.
          __isset.success = true;
          this._success = value;
        }
      }

      public Isset __isset;

      [Serializable]
      public struct Isset
      {
        public bool success;
        public bool e1;
        public bool e2;
        public bool e3;
        public bool e4;
        public bool e5;
      }
      /// <summary>
      /// The error setters below follow the same rule as Success: each one raises its own flag on
      /// assignment, whatever the value.
      /// </summary>
      private PropertyNotFound _e1;
      public PropertyNotFound E1
      {
        get
        {
          return _e1;
        }
        set
        {
          __isset.e1 = true;
          this._e1 = value;
        }
      }

      private FunctionModuleNotExistent _e2;
      public FunctionModuleNotExistent E2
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

      private ClientNotRegisteredForFunctionModule _e3;
      public ClientNotRegisteredForFunctionModule E3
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

      private ProcessInCriticalErrorState _e4;
      public ProcessInCriticalErrorState E4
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

      private ServiceLockTimeout _e5;
      public ServiceLockTimeout E5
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
      public FunctionModuleGetProperty_result()
      {
      }

      /// <summary>
      /// Follows the same loop as the other readers: case 0 accepts only a string and cases 1 to 5
      /// only structs. If the stream holds both Success and an error, both are stored and flagged.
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
              // ID 0 is the returned value; a non-string field under this ID is skipped and
              // Success stays unflagged.
              case 0:
                if (field.Type == TType.String) {
                  Success = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 1:
                if (field.Type == TType.Struct) {
                  E1 = new PropertyNotFound();
                  E1.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  E2 = new FunctionModuleNotExistent();
                  E2.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.Struct) {
                  E3 = new ClientNotRegisteredForFunctionModule();
                  E3.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.Struct) {
                  E4 = new ProcessInCriticalErrorState();
                  E4.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  E5 = new ServiceLockTimeout();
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
      /// Success is tested first, so when it is flagged it takes precedence and no error field is
      /// written even if one is also flagged. If Success is flagged but null, only the Stop marker
      /// is written. For example, Success "42" with E2 also assigned writes field 0 only.
      /// </summary>
      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try
        {
          var struc = new TStruct("FunctionModuleGetProperty_result");
          oprot.WriteStructBegin(struc);
          var field = new TField();

          if(__isset.success){
            if (Success != null) {
              field.Name = "Success";
              field.Type = TType.String;
              field.ID = 0;
              oprot.WriteFieldBegin(field);
              oprot.WriteString(Success);
              oprot.WriteFieldEnd();
            }
          } else if(__isset.e1){
            if (E1 != null) {
              field.Name = "E1";
              field.Type = TType.Struct;
              field.ID = 1;
              oprot.WriteFieldBegin(field);
              E1.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if(__isset.e2){
            if (E2 != null) {
              field.Name = "E2";
              field.Type = TType.Struct;
              field.ID = 2;
              oprot.WriteFieldBegin(field);
              E2.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if(__isset.e3){
            if (E3 != null) {
              field.Name = "E3";
              field.Type = TType.Struct;
              field.ID = 3;
              oprot.WriteFieldBegin(field);
              E3.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if(__isset.e4){
            if (E4 != null) {
              field.Name = "E4";
              field.Type = TType.Struct;
              field.ID = 4;
              oprot.WriteFieldBegin(field);
              E4.Write(oprot);
              oprot.WriteFieldEnd();
            }
          } else if (__isset.e5 && E5 != null) {
              field.Name = "E5";
              field.Type = TType.Struct;
              field.ID = 5;
              oprot.WriteFieldBegin(field);
              E5.Write(oprot);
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
      /// Includes Success and every flagged non-null error, so it can show more members than Write
      /// would send for the same record.
      /// </summary>
      public override string ToString() {
        var __sb__ = new  System.Text.StringBuilder( "FunctionModuleGetProperty_result(");
        bool __first__ = true;

        if(Success != null && __isset.success){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "Success: ");
          __sb__.Append(Success);
        }

        if((E1 != null) && __isset.e1){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E1: ");
          __sb__.Append(E1== null ? "<null>" : E1.ToString());
        }

        if((E2 != null) && __isset.e2){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E2: ");
          __sb__.Append(E2== null ? "<null>" : E2.ToString());
        }

        if((E3 != null) && __isset.e3){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E3: ");
          __sb__.Append(E3== null ? "<null>" : E3.ToString());
        }

        if((E4 != null) && __isset.e4){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E4: ");
          __sb__.Append(E4== null ? "<null>" : E4.ToString());
        }

        if((E5 != null) && __isset.e5){
          if(!__first__) { __sb__.Append(", "); }
          __first__ = false;
          __sb__.Append( "E5: ");
          __sb__.Append(E5== null ? "<null>" : E5.ToString());
        }
        __sb__.Append(")");
        return __sb__.ToString();
      }

    }
  }


  public partial class ServiceInterface
  {
    [Serializable]
    public partial class FunctionModuleGetPropertyOption_args : TBase
    {
      /// <summary>
      /// Backing strings for the get-property-option request: the module identifier at field ID 1,
      /// the property name at ID 2 and the option name at ID 3.
      /// </summary>
      private string _functionModuleUID;
      private string _propertyName;
      private string _optionName;

      public string FunctionModuleUID
      {
        get
        {
          return _functionModuleUID;
        }
        set
        {
          __isset.functionModuleUID = true;
          this._functionModuleUID = value;
        }
      }

      public string PropertyName
      {
        get
        {
          return _propertyName;
        }
        set
        {
          __isset.propertyName = true;
          this._propertyName = value;
        }
      }

      public string OptionName
      {
        get
        {
          return _optionName;
        }
        set
        {
          __isset.optionName = true;
          this._optionName = value;
        }
      }


      /// <summary>
      /// Raised by the three setters; Read assigns through the setters, so every field it reads is
      /// flagged.
      /// </summary>
      public Isset __isset;

      [Serializable]
      public struct Isset
      {
        public bool functionModuleUID;
        public bool propertyName;
        public bool optionName;
      }
      public FunctionModuleGetPropertyOption_args()
      {
      }

      /// <summary>
      /// Reads the three string fields by ID, skipping any field whose type is not string or whose
      /// ID is not 1 to 3. A repeated ID overwrites the earlier value, and each stored value raises
      /// its flag through the setter.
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
                  FunctionModuleUID = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  PropertyName = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.String) {
                  OptionName = iprot.ReadString();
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
          // Lowered in finally, so a throw from a nested read or skip still leaves the depth where
          // it was on entry.
          iprot.DecrementRecursionDepth();
        }
      }
    }
  }
}
