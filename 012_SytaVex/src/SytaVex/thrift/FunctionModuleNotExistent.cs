#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{

  [Serializable]
  public partial class FunctionModuleNotExistent : TException, TBase
  {
    private string _fModUID;

    public string FModUID
    {
      get
      {
        return _fModUID;
      }
      set
      {
        __isset.fModUID = true;
        this._fModUID = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool fModUID;
    }

    public FunctionModuleNotExistent()
    {
    }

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
                FModUID = iprot.ReadString();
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
        TStruct struc = new TStruct("FunctionModuleNotExistent");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (FModUID != null && __isset.fModUID) {
          field.Name = "fModUID";
          field.Type = TType.String;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(FModUID);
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

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("FunctionModuleNotExistent(");
      bool __first = true;
      if (FModUID != null && __isset.fModUID) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("FModUID: ");
        __sb.Append(FModUID);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
