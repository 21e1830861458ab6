/*
 * Routes incoming Thrift calls by message name to per-method handlers and writes each answer on
 * the output protocol. Process reads the message header and looks up a handler in processMap_. For
 * an unknown name it drains the arguments and answers with an UnknownMethod exception; otherwise
 * the handler it finds reads the rest of the message. Every handler follows the same order: read
 * the argument struct, finish the input message, call the matching method on cq, then write a
 * Reply or Exception message carrying the caller's sequence id and flush. The last six handlers
 * also turn the service exceptions they name into fields of the result struct, so those travel
 * inside a normal Reply.
 */
namespace sytavex.thrift {
  public partial class ServiceInterface {
    public partial class Processor : Thrift.TProcessor {
      /// <summary>
      /// Returns true once a message has been answered, including the unknown-method case, and
      /// false only when an IOException escapes while reading, dispatching or writing.
      /// </summary>
      public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        try {
          Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
          ServiceInterface.Processor.ProcessFunction fn;
          // TryGetValue leaves fn null when no handler is registered under msg.Name, so the null
          // check below covers unknown methods.
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // Skipping the argument struct and ending the message consumes the whole request, so
            // the next ReadMessageBegin starts at the next message instead of inside these bytes.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, Thrift.Protocol.TType.Struct);
            iprot.ReadMessageEnd();
            // The message text joins two e.cy strings around the requested name, so the caller can
            // see which name was not found.
            Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.UnknownMethod, e.cy("", 57669) + msg.Name + e.cy("", 57596));
            // Reusing msg.Name and msg.SeqID lets the client match this error to the call it made.
            oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(msg.Name, Thrift.Protocol.TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            oprot.Transport.Flush();
            // The request was fully consumed and answered, so true is returned just as for a
            // handled call.
            return true;
          }
          // The handler reads its own arguments and message end; the sequence id is passed on so
          // its reply echoes the caller's id.
          fn.Invoke(msg.SeqID, iprot, oprot);
        } catch (System.IO.IOException) {
          // Only IOException is turned into false here; any other exception type propagates out of
          // Process.
          return false;
        }
        return true;
      }

      /// <summary>
      /// Handles a call with no return value: the result struct is written with nothing set, so the
      /// Reply acts only as an acknowledgment.
      /// </summary>
      public void setRefSensorPGARef_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.setRefSensorPGARef_args args = new ServiceInterface.setRefSensorPGARef_args();
        args.Read(iprot);
        // The input message is closed before the service call, so the request is fully consumed
        // even if the call throws.
        iprot.ReadMessageEnd();
        ServiceInterface.setRefSensorPGARef_result result = new ServiceInterface.setRefSensorPGARef_result();
        try {
          cq.setRefSensorPGARef(args.Identification, args.Pgared, args.Refplus, args.Pgagreen);
          // The reply is written only after the call returns, so a throwing call never leaves a
          // half-written Reply before the Exception message.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 59756), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          // A transport failure is rethrown rather than answered with an InternalError, and the
          // end-and-flush steps below are skipped for it.
          throw;
        } catch (System.Exception ex) {
          // The exception text goes only to standard error; the client receives an InternalError
          // whose message comes from e.cy, not from ex.
          System.Console.Error.WriteLine(e.cy("", 58222));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 57730));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 59756), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        // Ending the message and flushing sit after the try, so they close both the Reply path and
        // the Exception path.
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void setRefSensorActiveDiodes_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.setRefSensorActiveDiodes_args args = new ServiceInterface.setRefSensorActiveDiodes_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.setRefSensorActiveDiodes_result result = new ServiceInterface.setRefSensorActiveDiodes_result();
        try {
          // Same pattern as the handler above: two arguments are passed through and the empty
          // result acknowledges completion.
          cq.setRefSensorActiveDiodes(args.Identification, args.ActiveDiodes);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60616), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 60267));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 62201));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60616), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void getRMSADCValue_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.getRMSADCValue_args args = new ServiceInterface.getRMSADCValue_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.getRMSADCValue_result result = new ServiceInterface.getRMSADCValue_result();
        try {
          // The service return value is stored in Success before the Reply header is written, so a
          // throw here yields an Exception message and no partial Reply.
          result.Success = cq.getRMSADCValue(args.Identification);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 63575), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 60246));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 63516));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 63575), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void getProjectorInfo_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.getProjectorInfo_args args = new ServiceInterface.getProjectorInfo_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.getProjectorInfo_result result = new ServiceInterface.getProjectorInfo_result();
        try {
          // The projector argument is passed straight through and the returned value becomes
          // Success in the Reply.
          result.Success = cq.getProjectorInfo(args.Projector);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 61353), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 62134));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 62860));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 61353), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void removeProjector_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.removeProjector_args args = new ServiceInterface.removeProjector_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.removeProjector_result result = new ServiceInterface.removeProjector_result();
        try {
          // Void call: the empty result written below signals that removal returned without
          // throwing.
          cq.removeProjector(args.Projector);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 58566), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 60291));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 62322));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 58566), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void replaceProjector_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.replaceProjector_args args = new ServiceInterface.replaceProjector_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.replaceProjector_result result = new ServiceInterface.replaceProjector_result();
        try {
          // Both the old and new projector arguments go to cq in that order; the Reply carries no
          // value.
          cq.replaceProjector(args.OldProjector, args.NewProjector);
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 62209), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 58149));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 59636));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 62209), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void ReadConfig_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.ReadConfig_args args = new ServiceInterface.ReadConfig_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.ReadConfig_result result = new ServiceInterface.ReadConfig_result();
        try {
          // This inner try catches only the exceptions the method names and stores them in the
          // result, so they reach the client inside a Reply; anything else falls through to the
          // outer catch and becomes an InternalError.
          try
          {
            cq.ReadConfig(args.Filename);
          }
          catch (CantReadFile cantRead)
          {
            // Example: if ReadConfig throws CantReadFile, E1 is set, E2 to E4 stay as constructed,
            // and the message below is still sent with type Reply.
            result.E1 = cantRead;
          }
          catch (PropertyReadError propertyError)
          {
            result.E2 = propertyError;
          }
          catch (ProcessInCriticalErrorState criticalError)
          {
            result.E3 = criticalError;
          }
          catch (ServiceLockTimeout lockTimeout)
          {
            result.E4 = lockTimeout;
          }
          // Reached both after a normal return and after a caught service exception; at most one E
          // field is set because only the first matching catch runs.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 62902), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 61661));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 61870));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 62902), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void WriteConfig_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.WriteConfig_args args = new ServiceInterface.WriteConfig_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.WriteConfig_result result = new ServiceInterface.WriteConfig_result();
        try {
          try
          {
            // Mirrors ReadConfig, but CantWriteFile takes E1, so the critical-state and
            // lock-timeout exceptions move to E2 and E3.
            cq.WriteConfig(args.Filename);
          }
          catch (CantWriteFile cantWrite)
          {
            result.E1 = cantWrite;
          }
          catch (ProcessInCriticalErrorState criticalError)
          {
            result.E2 = criticalError;
          }
          catch (ServiceLockTimeout lockTimeout)
          {
            result.E3 = lockTimeout;
          }
          // A stored service exception still produces a Reply; only unnamed exceptions reach the
          // InternalError branch.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60305), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 62542));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 58217));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60305), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void ResetConfig_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.ResetConfig_args args = new ServiceInterface.ResetConfig_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.ResetConfig_result result = new ServiceInterface.ResetConfig_result();
        try {
          try
          {
            // Takes no arguments, but the empty args struct is still read so the input message is
            // consumed in full.
            cq.ResetConfig();
          }
          catch (ProcessInCriticalErrorState criticalError)
          {
            result.E1 = criticalError;
          }
          catch (ServiceLockTimeout lockTimeout)
          {
            result.E2 = lockTimeout;
          }
          // The result holds only the two exception fields; a normal return sends it with neither
          // set.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60551), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 62016));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 59841));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60551), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void GetCoordinatesystemList_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.GetCoordinatesystemList_args args = new ServiceInterface.GetCoordinatesystemList_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.GetCoordinatesystemList_result result = new ServiceInterface.GetCoordinatesystemList_result();
        try {
          try
          {
            // If an exception is caught below, Success is never assigned and keeps whatever the
            // freshly constructed result holds, beside the E field that was set.
            result.Success = cq.GetCoordinatesystemList();
          }
          catch (ProcessInCriticalErrorState criticalError)
          {
            result.E1 = criticalError;
          }
          catch (ServiceLockTimeout lockTimeout)
          {
            result.E2 = lockTimeout;
          }
          // The client distinguishes success from failure by which field of the result is set,
          // since both cases arrive as a Reply.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60646), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 61255));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 61831));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60646), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void RenameCoordinatesystem_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.RenameCoordinatesystem_args args = new ServiceInterface.RenameCoordinatesystem_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.RenameCoordinatesystem_result result = new ServiceInterface.RenameCoordinatesystem_result();
        try {
          try
          {
            // Old and new names are passed in that order; CantRenameCoordinatesystem is stored in
            // E1 ahead of the shared critical-state and lock-timeout fields.
            cq.RenameCoordinatesystem(args.Oldname, args.Newname);
          }
          catch (CantRenameCoordinatesystem cantRename)
          {
            result.E1 = cantRename;
          }
          catch (ProcessInCriticalErrorState criticalError)
          {
            result.E2 = criticalError;
          }
          catch (ServiceLockTimeout lockTimeout)
          {
            result.E3 = lockTimeout;
          }
          // Written after either a successful rename or a stored exception, with the caller's
          // seqid.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 63567), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 59633));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 59534));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 63567), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void GetGeoTreeIds_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot) {
        ServiceInterface.GetGeoTreeIds_args args = new ServiceInterface.GetGeoTreeIds_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.GetGeoTreeIds_result result = new ServiceInterface.GetGeoTreeIds_result();
        try {
          try
          {
            // Both the branch name and element type go to cq; the returned ids become Success only
            // when no exception is thrown.
            result.Success = cq.GetGeoTreeIds(args.BranchName, args.TypeOfElement);
          }
          catch (ProcessInCriticalErrorState criticalError)
          {
            result.E1 = criticalError;
          }
          catch (ServiceLockTimeout lockTimeout)
          {
            result.E2 = lockTimeout;
          }
          catch (InvalidRelativePath invalidPath)
          {
            // InvalidRelativePath takes E3 here, after the critical-state and lock-timeout
            // exceptions, unlike the handlers above where the method-specific exception comes
            // first.
            result.E3 = invalidPath;
          }
          // Any of the three stored exceptions still produces this Reply; other exceptions go to
          // the outer catch.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 58178), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        } catch (Thrift.Transport.TTransportException) {
          throw;
        } catch (System.Exception ex) {
          // Same fallback as every handler: log the exception text locally and answer with an
          // InternalError under the same message name and seqid.
          System.Console.Error.WriteLine(e.cy("", 58358));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 63651));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 58178), Thrift.Protocol.TMessageType.Exception, seqid));
          x.Write(oprot);
        }
        // Closing and flushing run for both the Reply and the InternalError path, but not after a
        // rethrown transport exception.
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }
    }
  }
}
