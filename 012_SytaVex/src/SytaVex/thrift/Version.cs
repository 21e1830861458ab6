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
  public partial class Version : TBase
  {
    private int _major;
    private int _minor;
    private int _patch;

    public int Major
    {
      get
      {
        return _major;
      }
      set
      {
        __isset.major = true;
        this._major = value;
      }
    }

    public int Minor
    {
      get
      {
        return _minor;
      }
      set
      {
        __isset.minor = true;
        this._minor = value;
      }
    }

    public int Patch
    {
      get
      {
        return _patch;
      }
      set
      {
        __isset.patch = true;
        this._patch = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool major;
      public bool minor;
      public bool patch;
    }

    public Version()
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
              if (field.Type == TType.I32) {
                Major = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.I32) {
                Minor = iprot.ReadI32();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.I32) {
                Patch = iprot.ReadI32();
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
        TStruct struc = new TStruct("Version");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.major) {
          field.Name = "major";
          field.Type = TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Major);
          oprot.WriteFieldEnd();
        }
        if (__isset.minor) {
          field.Name = "minor";
          field.Type = TType.I32;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Minor);
          oprot.WriteFieldEnd();
        }
        if (__isset.patch) {
          field.Name = "patch";
          field.Type = TType.I32;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Patch);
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
      StringBuilder __sb = new StringBuilder("Version(");
      bool __first = true;
      if (__isset.major) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Major: ");
        __sb.Append(Major);
      }
      if (__isset.minor) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Minor: ");
        __sb.Append(Minor);
      }
      if (__isset.patch) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Patch: ");
        __sb.Append(Patch);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
