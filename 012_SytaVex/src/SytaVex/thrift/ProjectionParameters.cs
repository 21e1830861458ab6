/*
 * Holds optional timing and motion settings for projection (tick time, laser-on and laser-off
 * speeds, acceleration, a multi-color flag and a sync delay) and converts them to and from the
 * Thrift wire format. Every field is optional: each property setter marks a flag in __isset, and
 * Write and ToString emit only the marked fields. Read accepts the fields in any order, assigns
 * them through the setters so they become marked, and skips anything with an unknown ID or
 * unexpected type. Field ID 5 is not used, so an incoming field 5 is skipped.
 */
#pragma warning disable 1591

namespace sytavex.thrift
{
  /// <summary>
  /// Projection parameters
  /// </summary>
  [System.Serializable]
  public class ProjectionParameters : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
  {

    private int _tickTime;
    /// <summary>
    /// Tick time (us), should not be less than 50 (??)
    /// </summary>
    public int TickTime
    {
      get
      {
        return _tickTime;
      }
      set
      {
        // Assigning any value, including zero, marks the field present so Write will send it.
        __isset.tickTime = true;
        this._tickTime = value;
      }
    }

    private double _maxLaserOnSpeed;
    /// <summary>
    /// galvo max speed in microseconds/(scale unit),
    /// </summary>
    public double MaxLaserOnSpeed
    {
      get
      {
        return _maxLaserOnSpeed;
      }
      set
      {
        __isset.maxLaserOnSpeed = true;
        this._maxLaserOnSpeed = value;
      }
    }

    private double _maxLaserOffSpeed;
    /// <summary>
    /// Field 3, a double like MaxLaserOnSpeed; written only after the setter or Read has assigned
    /// it.
    /// </summary>
    public double MaxLaserOffSpeed
    {
      get
      {
        return _maxLaserOffSpeed;
      }
      set
      {
        __isset.maxLaserOffSpeed = true;
        this._maxLaserOffSpeed = value;
      }
    }

    private double _maxAcceleration;
    /// <summary>
    /// galvo acceleration
    /// </summary>
    public double MaxAcceleration
    {
      get
      {
        return _maxAcceleration;
      }
      set
      {
        __isset.maxAcceleration = true;
        this._maxAcceleration = value;
      }
    }

    private bool _multiColor;
    /// <summary>
    /// Multi-color execution (shared execution point)
    /// </summary>
    public bool MultiColor
    {
      get
      {
        return _multiColor;
      }
      set
      {
        __isset.multiColor = true;
        this._multiColor = value;
      }
    }

    private int _syncDelay;
    /// <summary>
    /// in tick units. negative values allowed here.
    /// </summary>
    public int SyncDelay
    {
      get
      {
        return _syncDelay;
      }
      set
      {
        // Negative delays are stored and written as-is; no range check is made here.
        __isset.syncDelay = true;
        this._syncDelay = value;
      }
    }


    /// <summary>
    /// Presence flags for all six properties. A fresh instance has every flag false, so Write on it
    /// emits only the Stop marker.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset
    {
      public bool tickTime;
      public bool maxLaserOnSpeed;
      public bool maxLaserOffSpeed;
      public bool maxAcceleration;
      public bool multiColor;
      public bool syncDelay;
    }

    /// <summary>
    /// Sets nothing, so no field counts as present until it is assigned.
    /// </summary>
    public ProjectionParameters() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Balanced by the decrement in finally, which keeps the protocol's depth count correct even
      // if a read throws.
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
          // No field is required here, so an empty struct reads without error and leaves the
          // properties and flags as they were.
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.I32) {
                TickTime = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MaxLaserOnSpeed = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MaxLaserOffSpeed = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.Double) {
                MaxAcceleration = iprot.ReadDouble();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // IDs jump from 4 to 6, so a field 5 in the stream falls through to the default
            // branch.
            case 6:
              if (field.Type == Thrift.Protocol.TType.Bool) {
                MultiColor = iprot.ReadBool();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == Thrift.Protocol.TType.I32) {
                SyncDelay = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs and wrong wire types are both skipped, which keeps the loop aligned with
            // the stream.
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ProjectionParameters");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // Each field is written only when marked, in ID order 1, 2, 3, 4, 6, 7.
        if (__isset.tickTime) {
          field.Name = "TickTime";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(TickTime);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxLaserOnSpeed) {
          field.Name = "MaxLaserOnSpeed";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MaxLaserOnSpeed);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxLaserOffSpeed) {
          field.Name = "MaxLaserOffSpeed";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MaxLaserOffSpeed);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxAcceleration) {
          field.Name = "MaxAcceleration";
          field.Type = Thrift.Protocol.TType.Double;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteDouble(MaxAcceleration);
          oprot.WriteFieldEnd();
        }
        if (__isset.multiColor) {
          field.Name = "MultiColor";
          field.Type = Thrift.Protocol.TType.Bool;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(MultiColor);
          oprot.WriteFieldEnd();
        }
        if (__isset.syncDelay) {
          field.Name = "SyncDelay";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(SyncDelay);
          oprot.WriteFieldEnd();
        }
        // The Stop marker ends the struct for Read's loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ProjectionParameters(");
      // __first places a comma only between printed fields. For example, with only TickTime = 100
      // and SyncDelay = -2 set, the result is "ProjectionParameters(TickTime: 100, SyncDelay:
      // -2)".
      bool __first = true;
      if (__isset.tickTime) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("TickTime: ");
        __sb.Append(TickTime);
      }
      if (__isset.maxLaserOnSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxLaserOnSpeed: ");
        __sb.Append(MaxLaserOnSpeed);
      }
      if (__isset.maxLaserOffSpeed) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxLaserOffSpeed: ");
        __sb.Append(MaxLaserOffSpeed);
      }
      if (__isset.maxAcceleration) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxAcceleration: ");
        __sb.Append(MaxAcceleration);
      }
      if (__isset.multiColor) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MultiColor: ");
        __sb.Append(MultiColor);
      }
      if (__isset.syncDelay) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("SyncDelay: ");
        __sb.Append(SyncDelay);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
