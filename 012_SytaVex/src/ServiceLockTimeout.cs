/*
 * Defines an exception type that also serializes as a Thrift struct, with one optional string,
 * ErrorMessage, as field 1. Read and Write mirror each other. Write emits field 1 only when
 * ErrorMessage is non-null and flagged. Read keeps field 1 only when it is a string and skips
 * everything else. Because the setter raises the flag, a message read from the wire is written
 * back out unchanged.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using Thrift.Transport;
using Thrift.Transport.Client;
using Thrift.Transport.Server;
using Thrift.Processor;

/// <summary>
/// Objects of this type are thrown 
/// </summary>
[Serializable]
public partial class ServiceLockTimeout : TException, TBase {
    private string _errorMessage;

    public string ErrorMessage {
      get {
        return _errorMessage;
      }
      // Setting the message, even to null, marks it present; Write and ToString still leave out a
      // null value.
      set {
        __isset.errorMessage = true;
        this._errorMessage = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool errorMessage;
    }

    public ServiceLockTimeout() {
    }

    /// <summary>
    /// Nothing is required here: a stream with no field 1 leaves ErrorMessage and its flag
    /// unchanged.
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
                ErrorMessage = iprot.ReadString();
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

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new TStruct( EbEkN.jqj("措嬛ꫵ蛺쐮嫼普⇳", 110)
);
        oprot.WriteStructBegin(struc);
        var field = new TField();

        // Both conditions must hold, so a flagged null message produces a struct with only the
        // stop marker.
        if (ErrorMessage != null && __isset.errorMessage) {
          field.Name = EbEkN.jqj("槐崉", 110)
;
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(ErrorMessage);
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
    /// Shows the message only under the same presence rule that Write uses.
    /// </summary>
    public override string ToString() {
      var __sb = new StringBuilder( EbEkN.jqj("樂崆ꚸ姻成金▾Ι禍핸䎗캓행튞㩘㲯", 2)
);
      bool __first = true;
      if (ErrorMessage != null && __isset.errorMessage) {
        if(!__first) { __sb.Append( EbEkN.jqj("紁勫", 242)
); }
        __first = false;
        __sb.Append( EbEkN.jqj("棰崠ꚙ姭憊", 134)
); __sb.Append(ErrorMessage);
      }
      __sb.Append( EbEkN.jqj("樲崈ꚻ姬成⻰ǦΉ禶핈", 38)
);
      return __sb.ToString();
    }

}
