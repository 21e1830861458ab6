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
  public partial class RGBValue : TBase
  {
    private short _red;
    private short _green;
    private short _blue;

    public short Red
    {
      get
      {
        return _red;
      }
      set
      {
        __isset.red = true;
        this._red = value;
      }
    }

    public short Green
    {
      get
      {
        return _green;
      }
      set
      {
        __isset.green = true;
        this._green = value;
      }
    }

    public short Blue
    {
      get
      {
        return _blue;
      }
      set
      {
        __isset.blue = true;
        this._blue = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool red;
      public bool green;
      public bool blue;
    }

    public RGBValue()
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
              if (field.Type == TType.I16) {
                Red = iprot.ReadI16();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I16) {
                Green = iprot.ReadI16();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I16) {
                Blue = iprot.ReadI16();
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
        TStruct struc = new TStruct("RGBValue");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.red) {
          field.Name = "red";
          field.Type = TType.I16;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(Red);
          oprot.WriteFieldEnd();
        }
        if (__isset.green) {
          field.Name = "green";
          field.Type = TType.I16;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(Green);
          oprot.WriteFieldEnd();
        }
        if (__isset.blue) {
          field.Name = "blue";
          field.Type = TType.I16;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI16(Blue);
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
      StringBuilder __sb = new StringBuilder("RGBValue(");
      bool __first = true;
      if (__isset.red) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Red: ");
        __sb.Append(Red);
      }
      if (__isset.green) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Green: ");
        __sb.Append(Green);
      }
      if (__isset.blue) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Blue: ");
        __sb.Append(Blue);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
