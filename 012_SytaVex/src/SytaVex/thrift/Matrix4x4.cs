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
  public partial class Matrix4x4 : TBase
  {
    private List<List<double>> _data;

    public List<List<double>> Data
    {
      get
      {
        return _data;
      }
      set
      {
        __isset.data = true;
        this._data = value;
      }
    }


    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool data;
    }

    public Matrix4x4()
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
              if (field.Type == TType.List) {
                {
                  Data = new List<List<double>>();
                  TList _list1 = iprot.ReadListBegin();
                  for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                  {
                    List<double> _elem3;
                    {
                      _elem3 = new List<double>();
                      TList _list4 = iprot.ReadListBegin();
                      for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                      {
                        double _elem6;
                        _elem6 = iprot.ReadDouble();
                        _elem3.Add(_elem6);
                      }
                      iprot.ReadListEnd();
                    }
                    Data.Add(_elem3);
                  }
                  iprot.ReadListEnd();
                }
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
        TStruct struc = new TStruct("Matrix4x4");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (Data != null && __isset.data) {
          field.Name = "data";
          field.Type = TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.List, Data.Count));
            foreach (List<double> _iter7 in Data)
            {
              {
                oprot.WriteListBegin(new TList(TType.Double, _iter7.Count));
                foreach (double _iter8 in _iter7)
                {
                  oprot.WriteDouble(_iter8);
                }
                oprot.WriteListEnd();
              }
            }
            oprot.WriteListEnd();
          }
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
      StringBuilder __sb = new StringBuilder("Matrix4x4(");
      bool __first = true;
      if (Data != null && __isset.data) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Data: ");
        __sb.Append(Data);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
