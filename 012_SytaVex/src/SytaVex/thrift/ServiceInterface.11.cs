using System;
using System.Net.Sockets;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  public partial class ServiceInterface {
    [Serializable]
    public class setRefSensorPGARef_args : TBase, Thrift.Protocol.TAbstractBase
    {
      private string _identification;
      private short _pgared;
      private short _refplus;
      private short _pgagreen;

      [Serializable]
      public struct Isset {
        public bool identification;
        public bool pgared;
        public bool refplus;
        public bool pgagreen;
      }
      public ServiceInterface.setRefSensorPGARef_args.Isset __isset;

      public setRefSensorPGARef_args() {
      }

      public string Identification {
        get {
          return this._identification;
        }
        set {
          this.__isset.identification = true;
          this._identification = value;
        }
      }

      public short Pgared {
        get {
          return this._pgared;
        }
        set {
          this.__isset.pgared = true;
          this._pgared = value;
        }
      }

      public short Refplus {
        get {
          return this._refplus;
        }
        set {
          this.__isset.refplus = true;
          this._refplus = value;
        }
      }

      public short Pgagreen {
        get {
          return this._pgagreen;
        }
        set {
          this.__isset.pgagreen = true;
          this._pgagreen = value;
        }
      }

      public void Read(TProtocol iprot)
      {
        iprot.IncrementRecursionDepth();
        try {
          TField field;
          iprot.ReadStructBegin();
          while (true) {
            field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID) {
              case 1:
                if (field.Type == TType.String) {
                  Identification = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.I16) {
                  Pgared = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.I16) {
                  Refplus = iprot.ReadI16();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.I16) {
                  Pgagreen = iprot.ReadI16();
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
        finally {
          iprot.DecrementRecursionDepth();
        }
      }

      public void Write(TProtocol oprot) {
        oprot.IncrementRecursionDepth();
        try {
          TStruct struc = new TStruct("setRefSensorPGARef_args");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Identification != null && __isset.identification) {
            field.Name = "identification";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Identification);
            oprot.WriteFieldEnd();
          }
          if (__isset.pgared) {
            field.Name = "pgared";
            field.Type = TType.I16;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Pgared);
            oprot.WriteFieldEnd();
          }
          if (__isset.refplus) {
            field.Name = "refplus";
            field.Type = TType.I16;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Refplus);
            oprot.WriteFieldEnd();
          }
          if (__isset.pgagreen) {
            field.Name = "pgagreen";
            field.Type = TType.I16;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(Pgagreen);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }
        finally {
          oprot.DecrementRecursionDepth();
        }
      }

      public override string ToString() {
        StringBuilder __sb = new StringBuilder("setRefSensorPGARef_args(");
        bool __first = true;
        if (Identification != null && __isset.identification) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Identification: ");
          __sb.Append(Identification);
        }
        if (__isset.pgared) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Pgared: ");
          __sb.Append(Pgared);
        }
        if (__isset.refplus) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Refplus: ");
          __sb.Append(Refplus);
        }
        if (__isset.pgagreen) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Pgagreen: ");
          __sb.Append(Pgagreen);
        }
        __sb.Append(")");
        return __sb.ToString();
      }
    }


    [Serializable]
    public partial class setRefSensorPGARef_result : TBase, Thrift.Protocol.TAbstractBase
    {

      public setRefSensorPGARef_result() {
      }
    }


    public partial class Processor : Thrift.TProcessor {
      
      protected delegate void ProcessFunction(int seqid, TProtocol iprot, TProtocol oprot);

      public void setCoordinateSystem_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        setCoordinateSystem_args args = new setCoordinateSystem_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        setCoordinateSystem_result result = new setCoordinateSystem_result();
        try {
          cq.setCoordinateSystem(args.CoordinateSystem);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("setCoordinateSystem", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("setCoordinateSystem", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void getCoordinateSystem_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        getCoordinateSystem_args args = new getCoordinateSystem_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getCoordinateSystem_result result = new getCoordinateSystem_result();
        try {
          result.Success = cq.getCoordinateSystem(args.Name);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getCoordinateSystem", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getCoordinateSystem", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void calculateProjectorSetup_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        calculateProjectorSetup_args args = new calculateProjectorSetup_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        calculateProjectorSetup_result result = new calculateProjectorSetup_result();
        try {
          cq.calculateProjectorSetup(args.CoordinateSystem, args.Projector, args.Positions);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("calculateProjectorSetup", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("calculateProjectorSetup", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void setDriftCompensation_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        setDriftCompensation_args args = new setDriftCompensation_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        setDriftCompensation_result result = new setDriftCompensation_result();
        try {
          cq.setDriftCompensation(args.Data);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("setDriftCompensation", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("setDriftCompensation", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void getDriftCompensation_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        getDriftCompensation_args args = new getDriftCompensation_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getDriftCompensation_result result = new getDriftCompensation_result();
        try {
          result.Success = cq.getDriftCompensation(args.Name);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getDriftCompensation", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getDriftCompensation", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void calculateDriftCompensation_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        calculateDriftCompensation_args args = new calculateDriftCompensation_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        calculateDriftCompensation_result result = new calculateDriftCompensation_result();
        try {
          cq.calculateDriftCompensation(args.Name, args.Positions);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("calculateDriftCompensation", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("calculateDriftCompensation", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void setPointSearchParameters_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        setPointSearchParameters_args args = new setPointSearchParameters_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        setPointSearchParameters_result result = new setPointSearchParameters_result();
        try {
          cq.setPointSearchParameters(args.Parameters);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("setPointSearchParameters", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("setPointSearchParameters", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void getPointSearchParameters_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        getPointSearchParameters_args args = new getPointSearchParameters_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getPointSearchParameters_result result = new getPointSearchParameters_result();
        try {
          result.Success = cq.getPointSearchParameters();
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getPointSearchParameters", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getPointSearchParameters", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void startPointSearch_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        startPointSearch_args args = new startPointSearch_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        startPointSearch_result result = new startPointSearch_result();
        try {
          cq.startPointSearch(args.Projector, args.Position, args.Options);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("startPointSearch", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("startPointSearch", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
      public void getPointSearchResult_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        getPointSearchResult_args args = new getPointSearchResult_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getPointSearchResult_result result = new getPointSearchResult_result();
        try {
          result.Success = cq.getPointSearchResult(args.Projector);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getPointSearchResult", Thrift.Protocol.TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (Exception ex) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError," Internal error.");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getPointSearchResult", Thrift.Protocol.TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
      
    }

  }
}
