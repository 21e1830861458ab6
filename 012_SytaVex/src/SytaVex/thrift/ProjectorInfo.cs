/*
 * Describes a projector's type, board, version structs, calibration range and reflection-sensor
 * details, and converts them to and from the Thrift wire format. As in the other settings struct,
 * each setter raises a flag in `__isset`, and `Write` and `ToString` consult those flags.
 * Reference-typed members must also be non-null to be written or printed. The nested version and
 * calibration values are read and written by delegating to their own `Read` and `Write`, inside
 * this struct's field framing.
 */
using System;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  [Serializable]
  public class ProjectorInfo : TBase
  {
    /// <summary>
    /// The two enum fields default to their zero value and the bool to false. The four nested
    /// objects and the string stay null until a setter or `Read` assigns them.
    /// </summary>
    private ProjectorType _projectorType;
    private FpgaBoard _fpgaBoard;
    private Version _fpgaIp;
    private Version _firmware;
    private Version _lpcom;
    private CalibrationRange _calibrationRange;
    private string _reflectionSensorRevision;
    private bool _configurableReflectionSensor;

    /// <summary>
    /// Has one flag per property, raised by its setter. `Write` and `ToString` use these flags to
    /// tell an assigned value from the default.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool projectorType;
      public bool fpgaBoard;
      public bool fpgaIp;
      public bool firmware;
      public bool lpcom;
      public bool calibrationRange;
      public bool reflectionSensorRevision;
      public bool configurableReflectionSensor;
    }

    /// <summary>
    /// With no flags set, a fresh instance writes only the stop marker and prints as
    /// "ProjectorInfo()".
    /// </summary>
    public ProjectorInfo()
    {
    }

    public ProjectorType ProjectorType
    {
      get
      {
        return _projectorType;
      }
      set
      {
        // The setter raises the flag for any assigned value. For reference members this includes
        // null, and such a null is later omitted by `Write`.
        __isset.projectorType = true;
        this._projectorType = value;
      }
    }

    public FpgaBoard FpgaBoard
    {
      get
      {
        return _fpgaBoard;
      }
      set
      {
        __isset.fpgaBoard = true;
        this._fpgaBoard = value;
      }
    }

    public Version FpgaIp
    {
      get
      {
        return _fpgaIp;
      }
      set
      {
        __isset.fpgaIp = true;
        this._fpgaIp = value;
      }
    }

    public Version Firmware
    {
      get
      {
        return _firmware;
      }
      set
      {
        __isset.firmware = true;
        this._firmware = value;
      }
    }

    public Version Lpcom
    {
      get
      {
        return _lpcom;
      }
      set
      {
        __isset.lpcom = true;
        this._lpcom = value;
      }
    }

    public CalibrationRange CalibrationRange
    {
      get
      {
        return _calibrationRange;
      }
      set
      {
        __isset.calibrationRange = true;
        this._calibrationRange = value;
      }
    }

    public string ReflectionSensorRevision
    {
      get
      {
        return _reflectionSensorRevision;
      }
      set
      {
        __isset.reflectionSensorRevision = true;
        this._reflectionSensorRevision = value;
      }
    }

    public bool ConfigurableReflectionSensor
    {
      get
      {
        return _configurableReflectionSensor;
      }
      set
      {
        __isset.configurableReflectionSensor = true;
        this._configurableReflectionSensor = value;
      }
    }

    /// <summary>
    /// This is a public field, so a caller can clear a flag directly to keep a field out of `Write`
    /// and `ToString`.
    /// </summary>
    public Isset __isset;

    public void Read(TProtocol iprot)
    {
      // Depth tracking matters here because each nested struct read below raises it again; the
      // `finally` block restores it on both success and failure.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop)
          { 
            break;
          }
          // Fields are dispatched by numeric ID. A wire type that does not match the expected type
          // is skipped, leaving the property and its flag as they were.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.I32) {
                // The 32-bit integer is cast straight to the enum, and a C# enum cast does not
                // check the value, so an unlisted number is stored as is.
                ProjectorType = (ProjectorType)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                FpgaBoard = (FpgaBoard)iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              // The setter stores the new empty object and raises the flag before the nested
              // `Read` fills it. If the nested read throws, the property keeps a partly filled
              // object marked as set.
              if (field.Type == TType.Struct) {
                FpgaIp = new Version();
                FpgaIp.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.Struct) {
                Firmware = new Version();
                Firmware.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.Struct) {
                Lpcom = new Version();
                Lpcom.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Struct) {
                CalibrationRange = new CalibrationRange();
                CalibrationRange.Read(iprot);
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              // The string is assigned exactly as the protocol decodes it.
              if (field.Type == TType.String) {
                ReflectionSensorRevision = iprot.ReadString();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 8:
              if (field.Type == TType.Bool) {
                ConfigurableReflectionSensor = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs are skipped whole, so input with extra fields still parses.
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
    /// Emits the fields in ascending ID order. Enum and bool fields are written on their flag
    /// alone, while the reference members also need to be non-null.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ProjectorInfo");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.projectorType) {
          field.Name = "projectorType";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          // Enums go on the wire as their underlying integer, which mirrors the cast in `Read`.
          oprot.WriteI32((int)ProjectorType);
          oprot.WriteFieldEnd();
        }
        if (__isset.fpgaBoard) {
          field.Name = "fpgaBoard";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32((int)FpgaBoard);
          oprot.WriteFieldEnd();
        }
        // A member is written only when it is both non-null and flagged, so assigning null leaves
        // the field off the wire instead of failing inside `Write`.
        if (FpgaIp != null && __isset.fpgaIp) {
          field.Name = "fpgaIp";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          // The nested struct writes its own begin, fields, stop and end between this field's
          // begin and end calls, which also nests the recursion depth once more.
          FpgaIp.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Firmware != null && __isset.firmware) {
          field.Name = "firmware";
          field.Type = TType.Struct;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          Firmware.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Lpcom != null && __isset.lpcom) {
          field.Name = "lpcom";
          field.Type = TType.Struct;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          Lpcom.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (CalibrationRange != null && __isset.calibrationRange) {
          field.Name = "calibrationRange";
          field.Type = TType.Struct;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          CalibrationRange.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // A string is written only when it is non-null and flagged, under the same rule as the
        // nested structs.
        if (ReflectionSensorRevision != null && __isset.reflectionSensorRevision) {
          field.Name = "reflectionSensorRevision";
          field.Type = TType.String;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ReflectionSensorRevision);
          oprot.WriteFieldEnd();
        }
        if (__isset.configurableReflectionSensor) {
          field.Name = "configurableReflectionSensor";
          field.Type = TType.Bool;
          field.ID = 8;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(ConfigurableReflectionSensor);
          oprot.WriteFieldEnd();
        }
        // The stop marker ends the reader's field loop for this struct, including when this struct
        // is itself nested inside another.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists the flagged members that are also non-null. For example, with `ProjectorType` and
    /// `ConfigurableReflectionSensor` = true set, the output is "ProjectorInfo(ProjectorType:
    /// &lt;enum name&gt;, ConfigurableReflectionSensor: True)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ProjectorInfo(");
      bool __first = true;
      if (__isset.projectorType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ProjectorType: ");
        __sb.Append(ProjectorType);
      }
      if (__isset.fpgaBoard) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FpgaBoard: ");
        __sb.Append(FpgaBoard);
      }
      // Nested members print through their own `ToString`, so their text is nested inside this
      // one's parentheses.
      if (FpgaIp != null && __isset.fpgaIp) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FpgaIp: ");
        __sb.Append(FpgaIp== null ? "<null>" : FpgaIp.ToString());
      }
      if (Firmware != null && __isset.firmware) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Firmware: ");
        __sb.Append(Firmware== null ? "<null>" : Firmware.ToString());
      }
      if (Lpcom != null && __isset.lpcom) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Lpcom: ");
        __sb.Append(Lpcom== null ? "<null>" : Lpcom.ToString());
      }
      if (CalibrationRange != null && __isset.calibrationRange) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CalibrationRange: ");
        __sb.Append(CalibrationRange== null ? "<null>" : CalibrationRange.ToString());
      }
      if (ReflectionSensorRevision != null && __isset.reflectionSensorRevision) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ReflectionSensorRevision: ");
        __sb.Append(ReflectionSensorRevision);
      }
      if (__isset.configurableReflectionSensor) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ConfigurableReflectionSensor: ");
        __sb.Append(ConfigurableReflectionSensor);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
