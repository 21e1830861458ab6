/*
 * Holds the arguments of a setRefSensorPGARef call, one string and three 16-bit integers, and
 * converts them to and from Thrift wire form. Each property setter raises a matching Isset flag.
 * Write emits only the flagged fields, and the string also has to be non-null. Read assigns
 * through the same setters, so after decoding the flags show exactly which fields arrived.
 * ToString follows the same flag checks as Write, so it lists the fields that would be sent.
 */
using System;
using System.Net.Sockets;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  public partial class ServiceInterface {
    [Serializable]
    public class setRefSensorPGARef_args : TBase, Thrift.Protocol.TAbstractBase
    {
      private string _identification;
      private short _pgared;
      private short _refplus;
      private short _pgagreen;

      /// <summary>
      /// Tracks which fields have been assigned, which separates "never set" from a value that is
      /// just 0 or null. A new instance starts with every flag false.
      /// </summary>
      [Serializable]
      public struct Isset {
        public bool identification;
        public bool pgared;
        public bool refplus;
        public bool pgagreen;
      }
      public ServiceInterface.setRefSensorPGARef_args.Isset __isset;

      public setRefSensorPGARef_args() {
      }

      public string Identification {
        get {
          return this._identification;
        }
        set {
          // Assigning null still raises this flag. Write and ToString also test for null, so a
          // null string is neither sent nor printed.
          this.__isset.identification = true;
          this._identification = value;
        }
      }

      public short Pgared {
        get {
          return this._pgared;
        }
        set {
          this.__isset.pgared = true;
          this._pgared = value;
        }
      }

      public short Refplus {
        get {
          return this._refplus;
        }
        set {
          this.__isset.refplus = true;
          this._refplus = value;
        }
      }

      public short Pgagreen {
        get {
          return this._pgagreen;
        }
        set {
          this.__isset.pgagreen = true;
          this._pgagreen = value;
        }
      }

      public void Read(TProtocol iprot)
      {
        // Paired with the decrement in the finally block, so the protocol's depth counter is
        // restored even when decoding throws.
        iprot.IncrementRecursionDepth();
        try {
          TField field;
          iprot.ReadStructBegin();
          // Fields are read in whatever order they arrive until the Stop marker. A field ID that
          // appears twice overwrites the earlier value.
          while (true) {
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID) {
              case 1:
                // A wire type that does not match is skipped rather than raised as an error. The
                // field then keeps its previous value and flag.
                if (field.Type == TType.String) {
                  Identification = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.I16) {
                  Pgared = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.I16) {
                  Refplus = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.I16) {
                  Pgagreen = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Unknown field IDs are skipped, so a sender with extra fields can still be decoded.
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }
        finally {
          iprot.DecrementRecursionDepth();
        }
      }

      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          TStruct struc = new TStruct("setRefSensorPGARef_args");
          oprot.WriteStructBegin(struc);
          // One TField instance is reused for every field. Each block below overwrites Name, Type
          // and ID before calling WriteFieldBegin.
          TField field = new TField();
          if (Identification != null && __isset.identification) {
            field.Name = "identification";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Identification);
            oprot.WriteFieldEnd();
          }
          // The short fields depend only on their flag. For example, Refplus explicitly set to 0
          // is written as field 3 with value 0, while an unset Refplus is left out entirely.
          if (__isset.pgared) {
            field.Name = "pgared";
            field.Type = TType.I16;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Pgared);
            oprot.WriteFieldEnd();
          }
          if (__isset.refplus) {
            field.Name = "refplus";
            field.Type = TType.I16;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Refplus);
            oprot.WriteFieldEnd();
          }
          if (__isset.pgagreen) {
            field.Name = "pgagreen";
            field.Type = TType.I16;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Pgagreen);
            oprot.WriteFieldEnd();
          }
          // The Stop marker ends the struct and is what ends Read's loop on the receiving side.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setRefSensorPGARef_args(");
        // The __first flag puts a separator only between entries. For example, with only Pgared=5
        // and Pgagreen=7 set, the result is "setRefSensorPGARef_args(Pgared: 5, Pgagreen: 7)".
        bool __first = true;
        if (Identification != null && __isset.identification) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Identification: ");
          __sb.Append(Identification);
        }
        if (__isset.pgared) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Pgared: ");
          __sb.Append(Pgared);
        }
        if (__isset.refplus) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Refplus: ");
          __sb.Append(Refplus);
        }
        if (__isset.pgagreen) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Pgagreen: ");
          __sb.Append(Pgagreen);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }


    [Serializable]
    public partial class setRefSensorPGARef_result : TBase, Thrift.Protocol.TAbstractBase
    {

      public setRefSensorPGARef_result() {
      }
    }


  }
}
