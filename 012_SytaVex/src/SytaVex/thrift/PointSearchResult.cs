using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;


#pragma warning disable SYSLIB0011 // Type or member is obsolete

/// <summary>
/// This namespace was especially created for the communication using Thrift.
/// PointSearchParameters is the data structure for search
///  parameters in the analysis.
/// PointSearchResult is the data structure for search results in analysis.
/// </summary>
namespace sytavex.thrift
{
  #if (!SILVERLIGHT)
  [Serializable]
  #endif
  /// <summary>
  /// This data structure contains all the necessary
  /// result parameters for the algorithm.
  /// </summary>
  public class PointSearchResult : TBase
  {
    private bool _stillSearching;
    private bool _found;
    private Vector2D _position;

    public Isset __isset;

    public bool StillSearching
    {
      get
      {
        return _stillSearching;
      }
      set
      {
        __isset.stillSearching = true;
        this._stillSearching = value;
      }
    }

    public bool Found
    {
      get
      {
        return _found;
      }
      set
      {
        __isset.found = true;
        this._found = value;
      }
    }

    public Vector2D Position
    {
      get
      {
        return _position;
      }
      set
      {
        __isset.position = true;
        this._position = value;
      }
    }


    #if (!SILVERLIGHT)
    [Serializable]
    #endif
    public struct Isset
    {
      public bool stillSearching;
      public bool found;
      public bool position;
    }

    public PointSearchResult() {
    }

    public void Read(TProtocol iprot)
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
              if (field.Type == TType.Bool) {
                StillSearching = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == TType.Bool) {
                Found = iprot.ReadBool();
              } else { 
                TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == TType.Struct) {
                Position = new Vector2D();
                Position.Read(iprot);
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

    public void Write(TProtocol oprot)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("PointSearchResult");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.stillSearching) {
          field.Name = "StillSearching";
          field.Type = TType.Bool;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(StillSearching);
          oprot.WriteFieldEnd();
        }
        if (__isset.found) {
          field.Name = "Found";
          field.Type = TType.Bool;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteBool(Found);
          oprot.WriteFieldEnd();
        }
        if (Position != null && __isset.position) {
          field.Name = "Position";
          field.Type = TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Position.Write(oprot);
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

    public override string ToString()
    {
      StringBuilder __sb = new StringBuilder("PointSearchResult(");
      bool __first = true;
      if (__isset.stillSearching) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("StillSearching: ");
        __sb.Append(StillSearching);
      }
      if (__isset.found) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Found: ");
        __sb.Append(Found);
      }
      if (Position != null && __isset.position) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Position: ");
        __sb.Append(Position== null ? "<null>" : Position.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
