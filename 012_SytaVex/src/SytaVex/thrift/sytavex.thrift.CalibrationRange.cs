/*
 * Holds four optional doubles, MinX, MaxX, MinY and MaxY, and converts them to and from a Thrift
 * protocol as field IDs 1 to 4. Each property setter records in __isset that its field was
 * assigned. Write and ToString include only those fields, so a value left at its default 0.0 is
 * neither sent nor printed unless it was set explicitly. Read assigns fields through the same
 * setters, marking each one it receives.
 */
using sytavex.thrift;

using System;
using System.Text;

using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
[Serializable]
public class CalibrationRange : TBase, TAbstractBase
{
  /// <summary>
  /// Backing values default to 0.0; only the __isset flags tell an explicit 0.0 apart from an unset
  /// field.
  /// </summary>
  private double _minX;
  private double _maxX;
  private double _minY;
  private double _maxY;

  public double MinX
  {
    get
    {
      return _minX;
    }
    set
    {
      __isset.minX = true;
      this._minX = value;
    }
  }

  public double MaxX
  {
    get
    {
      return _maxX;
    }
    set
    {
      __isset.maxX = true;
      this._maxX = value;
    }
  }

  public double MinY
  {
    get
    {
      return _minY;
    }
    set
    {
      __isset.minY = true;
      this._minY = value;
    }
  }

  public double MaxY
  {
    get
    {
      return _maxY;
    }
    set
    {
      __isset.maxY = true;
      this._maxY = value;
    }
  }


  /// <summary>
  /// Public and mutable, so clearing a flag directly drops that field from Write and ToString
  /// without changing its value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool minX;
    public bool maxX;
    public bool minY;
    public bool maxY;
  }

  public CalibrationRange() {
  }

  /// <summary>
  /// Reads fields until the Stop marker; a known ID with the wrong wire type, or an unknown ID, is
  /// skipped rather than rejected. Fields absent from the input keep their previous values and
  /// flags. The recursion depth is decremented in finally so it stays balanced even when a read
  /// throws.
  /// </summary>
  public void Read (Thrift.Protocol.TProtocol iprot)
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
            if (field.Type == TType.Double) {
              MinX = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Double) {
              MaxX = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Double) {
              MinY = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Double) {
              MaxY = iprot.ReadDouble();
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
  /// One TField instance is reused for every written field, and the stop marker ends the struct
  /// even when no field is set.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("CalibrationRange");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.minX) {
        field.Name = "minX";
        field.Type = TType.Double;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MinX);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxX) {
        field.Name = "maxX";
        field.Type = TType.Double;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MaxX);
        oprot.WriteFieldEnd();
      }
      if (__isset.minY) {
        field.Name = "minY";
        field.Type = TType.Double;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MinY);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxY) {
        field.Name = "maxY";
        field.Type = TType.Double;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(MaxY);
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
  /// __first suppresses the separator before the first printed field, so with only MinX = 1 and
  /// MaxY = 2 set the result is "CalibrationRange(MinX: 1, MaxY: 2)", and with nothing set it is
  /// "CalibrationRange()".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("CalibrationRange(");
    bool __first = true;
    if (__isset.minX) {
      if(!__first) { __sb.Append(", "); }
      __first = false;
      __sb.Append("MinX: ");
      __sb.Append(MinX);
    }
    if (__isset.maxX) {
      if(!__first) { __sb.Append(", "); }
      __first = false;
      __sb.Append("MaxX: ");
      __sb.Append(MaxX);
    }
    if (__isset.minY) {
      if(!__first) { __sb.Append(", "); }
      __first = false;
      __sb.Append("MinY: ");
      __sb.Append(MinY);
    }
    if (__isset.maxY) {
      if(!__first) { __sb.Append(", "); }
      __first = false;
      __sb.Append("MaxY: ");
      __sb.Append(MaxY);
    }
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
