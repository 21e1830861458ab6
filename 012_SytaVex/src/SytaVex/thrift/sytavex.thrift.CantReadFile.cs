/*
 * Thrift exception carrying an optional file name and reason as string fields 1 and 2, which it
 * can read from and write to a protocol. Setters mark __isset, while Write and ToString skip a
 * field unless it is both marked and non-null, so assigning null records the field as set yet
 * sends and prints nothing.
 */
using sytavex.thrift;

using System;
using System.Text;

using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
[Serializable]
public class CantReadFile : Thrift.TException, TBase, TAbstractBase
{
  /// <summary>
  /// Both fields start null with their flags cleared.
  /// </summary>
  private string _fileName;
  private string _why;

  public string FileName
  {
    get
    {
      return _fileName;
    }
    set
    {
      __isset.fileName = true;
      this._fileName = value;
    }
  }

  public string Why
  {
    get
    {
      return _why;
    }
    set
    {
      __isset.why = true;
      this._why = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool fileName;
    public bool why;
  }

  public CantReadFile() {
  }

  /// <summary>
  /// Loops until the Stop marker, accepting only string-typed fields with IDs 1 and 2 and skipping
  /// everything else; the recursion depth is restored in finally even if a read throws.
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
            if (field.Type == TType.String) {
              FileName = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Why = iprot.ReadString();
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

  public void Write(Thrift.Protocol.TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      TStruct struc = new TStruct("CantReadFile");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The null test comes first, so a null value is left out even when its flag is set.
      if (FileName != null && __isset.fileName) {
        field.Name = "fileName";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FileName);
        oprot.WriteFieldEnd();
      }
      if (Why != null && __isset.why) {
        field.Name = "why";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Why);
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
  /// Uses the same separator logic as Write's field order, so with only Why set to "x" the result
  /// is "CantReadFile(Why: x)".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("CantReadFile(");
    bool __first = true;
    if (FileName != null && __isset.fileName) {
      if(!__first) { __sb.Append(", "); }
      __first = false;
      __sb.Append("FileName: ");
      __sb.Append(FileName);
    }
    if (Why != null && __isset.why) {
      if(!__first) { __sb.Append(", "); }
      __first = false;
      __sb.Append("Why: ");
      __sb.Append(Why);
    }
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
