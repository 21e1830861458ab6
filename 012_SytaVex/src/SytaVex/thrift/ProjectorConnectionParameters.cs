/*
 * Holds seven connection settings (four short values and three flags) and converts them to and
 * from the Thrift wire format. Each property setter stores its value and raises the matching flag
 * in `__isset`. `Write` emits only the flagged fields, and `Read` raises the flags of the fields
 * it finds in the input. As a result, a value survives a write/read round trip only if it was
 * assigned or read. `ToString` follows the same flags, so a value that was never assigned is
 * absent rather than shown as 0 or false.
 */
using System;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  [Serializable]
  public class ProjectorConnectionParameters : TBase
  {
    /// <summary>
    /// The backing fields start at 0 or false and stay there until a setter or `Read` assigns them;
    /// the getters never look at the `__isset` flags.
    /// </summary>
    private short _watchInterval;
    private bool _updateState;
    private bool _updateMeasurements;
    private short _maxConnectionAttempts;
    private short _connectionAttemptsInterval;
    private bool _checkConnection;
    private short _checkConnectionTimeout;

    /// <summary>
    /// Holds one flag per property to record whether it was assigned, because a default 0 or false
    /// cannot be told apart from an explicit one by the value alone.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool watchInterval;
      public bool updateState;
      public bool updateMeasurements;
      public bool maxConnectionAttempts;
      public bool connectionAttemptsInterval;
      public bool checkConnection;
      public bool checkConnectionTimeout;
    }

    /// <summary>
    /// All flags start false, so a fresh instance writes a struct that holds only the stop marker
    /// and prints as "ProjectorConnectionParameters()".
    /// </summary>
    public ProjectorConnectionParameters()
    {
    }

    public short WatchInterval
    {
      get
      {
        return _watchInterval;
      }
      set
      {
        // The flag is raised before the store, and assigning 0 still counts as set, so `Write`
        // will emit an explicit zero.
        __isset.watchInterval = true;
        this._watchInterval = value;
      }
    }

    public bool UpdateState
    {
      get
      {
        return _updateState;
      }
      set
      {
        __isset.updateState = true;
        this._updateState = value;
      }
    }

    public bool UpdateMeasurements
    {
      get
      {
        return _updateMeasurements;
      }
      set
      {
        __isset.updateMeasurements = true;
        this._updateMeasurements = value;
      }
    }

    public short MaxConnectionAttempts
    {
      get
      {
        return _maxConnectionAttempts;
      }
      set
      {
        __isset.maxConnectionAttempts = true;
        this._maxConnectionAttempts = value;
      }
    }

    public short ConnectionAttemptsInterval
    {
      get
      {
        return _connectionAttemptsInterval;
      }
      set
      {
        __isset.connectionAttemptsInterval = true;
        this._connectionAttemptsInterval = value;
      }
    }

    public bool CheckConnection
    {
      get
      {
        return _checkConnection;
      }
      set
      {
        __isset.checkConnection = true;
        this._checkConnection = value;
      }
    }

    public short CheckConnectionTimeout
    {
      get
      {
        return _checkConnectionTimeout;
      }
      set
      {
        __isset.checkConnectionTimeout = true;
        this._checkConnectionTimeout = value;
      }
    }

    /// <summary>
    /// This is a public field, so a caller can clear a flag directly. `Write` then omits that field
    /// even though its backing value is unchanged.
    /// </summary>
    public Isset __isset;

    public void Read(TProtocol iprot)
    {
      // The depth is raised before any reading and lowered in `finally`, so it is restored even
      // when a read throws partway through.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        iprot.ReadStructBegin();
        // Reading stops only at the stop marker. Fields may arrive in any order, and a field
        // missing from the input keeps whatever value and flag the instance already had.
        while (true)
        {
          field = iprot.ReadFieldBegin();
          if (field.Type == TType.Stop)
          { 
            break;
          }
          // Each field is matched by its numeric ID, not by its name, so renaming a property
          // leaves the wire format unchanged, but changing an ID breaks compatibility.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.I16) {
                WatchInterval = iprot.ReadI16();
              } else { 
                // A known ID that arrives with an unexpected wire type is skipped rather than
                // cast, so the property and its flag are left untouched.
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Bool) {
                UpdateState = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Bool) {
                UpdateMeasurements = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == TType.I16) {
                MaxConnectionAttempts = iprot.ReadI16();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              if (field.Type == TType.I16) {
                ConnectionAttemptsInterval = iprot.ReadI16();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 6:
              if (field.Type == TType.Bool) {
                CheckConnection = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 7:
              if (field.Type == TType.I16) {
                CheckConnectionTimeout = iprot.ReadI16();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown IDs are skipped whole, so input that contains extra fields still parses and
            // the extra fields are dropped.
            default: 
              TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // `ReadFieldEnd` runs for every field, including skipped ones, which keeps the
          // protocol's field framing balanced.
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
    /// Emits the flagged fields in ascending ID order, wrapped in the struct begin and end calls,
    /// with recursion-depth tracking that mirrors `Read`.
    /// </summary>
    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("ProjectorConnectionParameters");
        oprot.WriteStructBegin(struc);
        // One `TField` instance is reused, and every block overwrites its Name, Type and ID before
        // writing, so no value leaks from the previous field.
        TField field = new TField();
        // An unset field is omitted entirely, not written as 0, so a reader sees it as absent.
        if (__isset.watchInterval) {
          field.Name = "watchInterval";
          field.Type = TType.I16;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(WatchInterval);
          oprot.WriteFieldEnd();
        }
        if (__isset.updateState) {
          field.Name = "updateState";
          field.Type = TType.Bool;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(UpdateState);
          oprot.WriteFieldEnd();
        }
        if (__isset.updateMeasurements) {
          field.Name = "updateMeasurements";
          field.Type = TType.Bool;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(UpdateMeasurements);
          oprot.WriteFieldEnd();
        }
        if (__isset.maxConnectionAttempts) {
          field.Name = "maxConnectionAttempts";
          field.Type = TType.I16;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(MaxConnectionAttempts);
          oprot.WriteFieldEnd();
        }
        if (__isset.connectionAttemptsInterval) {
          field.Name = "connectionAttemptsInterval";
          field.Type = TType.I16;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(ConnectionAttemptsInterval);
          oprot.WriteFieldEnd();
        }
        if (__isset.checkConnection) {
          field.Name = "checkConnection";
          field.Type = TType.Bool;
          field.ID = 6;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(CheckConnection);
          oprot.WriteFieldEnd();
        }
        if (__isset.checkConnectionTimeout) {
          field.Name = "checkConnectionTimeout";
          field.Type = TType.I16;
          field.ID = 7;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(CheckConnectionTimeout);
          oprot.WriteFieldEnd();
        }
        // The stop marker is what ends the reader's loop; without it, `Read` would keep consuming
        // bytes past this struct.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Lists only the flagged properties. For example, with `WatchInterval` = 5 and
    /// `CheckConnection` = true set, the result is "ProjectorConnectionParameters(WatchInterval: 5,
    /// CheckConnection: True)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ProjectorConnectionParameters(");
      bool __first = true;
      if (__isset.watchInterval) {
        // The `__first` flag puts a separator before every listed entry except the first, so the
        // output has no leading comma.
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("WatchInterval: ");
        __sb.Append(WatchInterval);
      }
      if (__isset.updateState) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UpdateState: ");
        __sb.Append(UpdateState);
      }
      if (__isset.updateMeasurements) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("UpdateMeasurements: ");
        __sb.Append(UpdateMeasurements);
      }
      if (__isset.maxConnectionAttempts) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("MaxConnectionAttempts: ");
        __sb.Append(MaxConnectionAttempts);
      }
      if (__isset.connectionAttemptsInterval) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ConnectionAttemptsInterval: ");
        __sb.Append(ConnectionAttemptsInterval);
      }
      if (__isset.checkConnection) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CheckConnection: ");
        __sb.Append(CheckConnection);
      }
      if (__isset.checkConnectionTimeout) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CheckConnectionTimeout: ");
        __sb.Append(CheckConnectionTimeout);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
