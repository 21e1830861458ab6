using System;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  public partial class ServiceInterface {
    public partial class Processor : TProcessor {
      private ServiceInterface.ISync iface_;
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
