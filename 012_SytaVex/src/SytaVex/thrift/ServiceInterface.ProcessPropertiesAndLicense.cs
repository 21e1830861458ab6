/*
 * Serves one group of remote calls on the server side of a Thrift service: each _Process method
 * decodes its call's arguments from iprot, invokes the matching method on cq, and writes a Reply
 * or an Exception message to oprot under the caller's sequence id. Every method follows the same
 * order: read the arguments, end the incoming message, call cq, write the outgoing message, end it
 * and flush the transport. Declared exceptions travel inside a normal Reply, transport exceptions
 * propagate to the caller, and any other exception is logged to standard error and answered with
 * an InternalError application exception.
 */
#pragma warning disable
using System;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;


namespace sytavex.thrift
{
  public partial class ServiceInterface {
    public partial class Processor : Thrift.TProcessor {
      /// <summary>
      /// Handles GetPropChildren: reads the Name argument, asks cq for the children of that
      /// property and sends the value back in the result's Success field, or sends whichever of the
      /// three declared exceptions cq threw instead.
      /// </summary>
      public void GetPropChildren_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        // Reading the arguments sits outside the try blocks, so a malformed or truncated request
        // throws straight to the caller and no reply of any kind is written for this seqid.
        ServiceInterface.GetPropChildren_args args = new ServiceInterface.GetPropChildren_args();
        args.Read(iprot);
        // The incoming message must be fully consumed before anything is written, so the input
        // stream is positioned at the next request once this method returns.
        iprot.ReadMessageEnd();
        ServiceInterface.GetPropChildren_result result = new ServiceInterface.GetPropChildren_result();
        // The outer try covers both the call and the writing of the reply; the inner try only
        // turns the exceptions the service declares into fields of the result.
        try {
          try {
            // Success is assigned only when cq returns normally; if a declared exception is
            // thrown, Success stays unset and exactly one of E1 to E3 is filled instead.
            result.Success = cq.GetPropChildren(args.Name);
          } catch (PropertyNotFound e1) {
            // A declared exception is not rethrown: it is stored in the result and still goes out
            // as a Reply message, so the client can rethrow it with its original type.
            result.E1 = e1;
          } catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          } catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          // Echoing seqid lets the client pair this reply with its request; the message name must
          // equal the called method's name for the client to accept it.
          oprot.WriteMessageBegin(new TMessage("GetPropChildren", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e4) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e4.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          // The message type is Exception rather than Reply, which tells the client to read a
          // TApplicationException instead of the result struct.
          oprot.WriteMessageBegin(new TMessage("GetPropChildren", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        // Both the Reply path and the Exception path reach these two lines, so every request that
        // is not ended by a transport error gets exactly one message ended and flushed.
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles RegisterForChangedProperty: passes Name to cq and replies with an empty result
      /// when cq returns, or with one of three declared exceptions set in the result.
      /// </summary>
      public void RegisterForChangedProperty_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.RegisterForChangedProperty_args args = new ServiceInterface.RegisterForChangedProperty_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.RegisterForChangedProperty_result result = new ServiceInterface.RegisterForChangedProperty_result();
        try {
          try {
            // The call returns nothing, so the result carries no Success value; an empty result
            // written as a Reply is how the client learns the call succeeded.
            cq.RegisterForChangedProperty(args.Name);
          } catch (PropertyNotFound e1) {
            result.E1 = e1;
          } catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          } catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          oprot.WriteMessageBegin(new TMessage("RegisterForChangedProperty", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e4) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e4.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("RegisterForChangedProperty", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles UnRegisterForChangedProperty, which declares five exceptions, mapped in catch
      /// order to E1 to E5; the unhandled-exception variable is therefore e6, not e4 as in the
      /// other methods.
      /// </summary>
      public void UnRegisterForChangedProperty_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.UnRegisterForChangedProperty_args args = new ServiceInterface.UnRegisterForChangedProperty_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.UnRegisterForChangedProperty_result result = new ServiceInterface.UnRegisterForChangedProperty_result();
        try {
          try {
            // At most one catch runs, so exactly one of E1 to E5 is set on failure and none is set
            // on success.
            cq.UnRegisterForChangedProperty(args.Name);
          } catch (PropertyNotFound e1) {
            result.E1 = e1;
          } catch (PropertyNotRegisteredForAccessNotification e2) {
            result.E2 = e2;
          } catch (ClientNotRegisteredForPropertyAccessNotification e3) {
            result.E3 = e3;
          } catch (ProcessInCriticalErrorState e4) {
            result.E4 = e4;
          } catch (ServiceLockTimeout e5) {
            result.E5 = e5;
          }
          oprot.WriteMessageBegin(new TMessage("UnRegisterForChangedProperty", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e6) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e6.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("UnRegisterForChangedProperty", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles updateProjection: takes no arguments, yet still reads the empty argument struct so
      /// that the incoming message is consumed in full before the reply is written.
      /// </summary>
      public void updateProjection_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.updateProjection_args args = new ServiceInterface.updateProjection_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.updateProjection_result result = new ServiceInterface.updateProjection_result();
        try {
          try {
            // Of the four declared exceptions, the first two are specific to this call and the
            // last two are the ones shared with the other cq calls in this group.
            cq.updateProjection();
          } catch (InvalidProjectionCoordinate e1) {
            result.E1 = e1;
          } catch (ErrorInProjectorCommunication e2) {
            result.E2 = e2;
          } catch (ProcessInCriticalErrorState e3) {
            result.E3 = e3;
          } catch (ServiceLockTimeout e4) {
            result.E4 = e4;
          }
          oprot.WriteMessageBegin(new TMessage("updateProjection", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e5) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e5.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("updateProjection", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles stopProjection, which declares no exceptions, so there is no inner try: any
      /// exception from cq, whatever its type, is logged and reported to the client as
      /// InternalError.
      /// </summary>
      public void stopProjection_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.stopProjection_args args = new ServiceInterface.stopProjection_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.stopProjection_result result = new ServiceInterface.stopProjection_result();
        try {
          cq.stopProjection();
          oprot.WriteMessageBegin(new TMessage("stopProjection", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e4) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e4.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("stopProjection", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles ConnectClientEventChannel: forwards the PortAtClient argument to cq and replies
      /// with an empty result, or with E1 or E2 for the two declared exceptions.
      /// </summary>
      public void ConnectClientEventChannel_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.ConnectClientEventChannel_args args = new ServiceInterface.ConnectClientEventChannel_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.ConnectClientEventChannel_result result = new ServiceInterface.ConnectClientEventChannel_result();
        try {
          try {
            cq.ConnectClientEventChannel(args.PortAtClient);
          } catch (ProcessInCriticalErrorState e1) {
            result.E1 = e1;
          } catch (ServiceLockTimeout e2) {
            result.E2 = e2;
          }
          oprot.WriteMessageBegin(new TMessage("ConnectClientEventChannel", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e3) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e3.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("ConnectClientEventChannel", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles DisconnectClientEventChannel, which takes no arguments and otherwise follows the
      /// same two-exception pattern as ConnectClientEventChannel.
      /// </summary>
      public void DisconnectClientEventChannel_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.DisconnectClientEventChannel_args args = new ServiceInterface.DisconnectClientEventChannel_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.DisconnectClientEventChannel_result result = new ServiceInterface.DisconnectClientEventChannel_result();
        try {
          try {
            cq.DisconnectClientEventChannel();
          } catch (ProcessInCriticalErrorState e1) {
            result.E1 = e1;
          } catch (ServiceLockTimeout e2) {
            result.E2 = e2;
          }
          oprot.WriteMessageBegin(new TMessage("DisconnectClientEventChannel", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e3) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e3.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("DisconnectClientEventChannel", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles writeFile, which declares no exceptions, so any failure inside cq reaches the
      /// client only as a generic InternalError.
      /// </summary>
      public void writeFile_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.writeFile_args args = new ServiceInterface.writeFile_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.writeFile_result result = new ServiceInterface.writeFile_result();
        try {
          // cq receives Data first and Filename second, in that order.
          cq.writeFile(args.Data, args.Filename);
          oprot.WriteMessageBegin(new TMessage("writeFile", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e4) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e4.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("writeFile", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles loadLicense: passes Filename to cq with no declared exceptions, so a failure
      /// reaches the client only as InternalError.
      /// </summary>
      public void loadLicense_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.loadLicense_args args = new ServiceInterface.loadLicense_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.loadLicense_result result = new ServiceInterface.loadLicense_result();
        try {
          cq.loadLicense(args.Filename);
          oprot.WriteMessageBegin(new TMessage("loadLicense", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e4) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e4.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("loadLicense", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles checkLicense: asks cq about the given LicenseModule and returns its answer in
      /// Success; with no declared exceptions, any failure becomes InternalError instead.
      /// </summary>
      public void checkLicense_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.checkLicense_args args = new ServiceInterface.checkLicense_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.checkLicense_result result = new ServiceInterface.checkLicense_result();
        try {
          // Success is only assigned if cq returns; if it throws, the half-built result is never
          // written and only the application exception is sent.
          result.Success = cq.checkLicense(args.LicenseModule);
          oprot.WriteMessageBegin(new TMessage("checkLicense", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e4) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e4.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("checkLicense", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles getLicenseInfo: takes no arguments and returns whatever cq.getLicenseInfo yields
      /// in Success, or an InternalError if it throws.
      /// </summary>
      public void getLicenseInfo_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.getLicenseInfo_args args = new ServiceInterface.getLicenseInfo_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.getLicenseInfo_result result = new ServiceInterface.getLicenseInfo_result();
        try {
          result.Success = cq.getLicenseInfo();
          oprot.WriteMessageBegin(new TMessage("getLicenseInfo", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e4) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e4.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("getLicenseInfo", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles getLicenseValidity: takes no arguments and returns cq's value in Success, or an
      /// InternalError if it throws.
      /// </summary>
      public void getLicenseValidity_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.getLicenseValidity_args args = new ServiceInterface.getLicenseValidity_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.getLicenseValidity_result result = new ServiceInterface.getLicenseValidity_result();
        try {
          result.Success = cq.getLicenseValidity();
          oprot.WriteMessageBegin(new TMessage("getLicenseValidity", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e4) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e4.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("getLicenseValidity", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Handles SetPenColorMap: passes the ColorMap argument to cq and replies with an empty
      /// result, or with E1 or E2 for the two declared exceptions.
      /// </summary>
      public void SetPenColorMap_Process(int seqid, TProtocol iprot, TProtocol oprot)
      {
        ServiceInterface.SetPenColorMap_args args = new ServiceInterface.SetPenColorMap_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.SetPenColorMap_result result = new ServiceInterface.SetPenColorMap_result();
        try {
          try {
            cq.SetPenColorMap(args.ColorMap);
          } catch (ProcessInCriticalErrorState e1) {
            result.E1 = e1;
          } catch (ServiceLockTimeout e2) {
            result.E2 = e2;
          }
          oprot.WriteMessageBegin(new TMessage("SetPenColorMap", TMessageType.Reply, seqid)); 
          result.Write(oprot);
        } catch (TTransportException) {
          throw;
        } catch (Exception e3) {
          Console.Error.WriteLine("Error occurred in processor:");
          Console.Error.WriteLine(e3.ToString());
          TApplicationException x = new TApplicationException (TApplicationException.ExceptionType.InternalError, " Internal error.");
          oprot.WriteMessageBegin(new TMessage("SetPenColorMap", TMessageType.Exception, seqid)); 
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
    }
  }
}
