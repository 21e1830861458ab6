/*
 * Dispatches incoming Thrift calls for one group of service methods, mostly element
 * transformations, to the handler held in cq, and writes each reply back on the output protocol.
 * Each _Process method follows the same sequence: read the argument struct, finish the incoming
 * message, call the handler, and put either the return value or a declared exception into the
 * result struct. That struct is then sent as a Reply message carrying the caller's seqid.
 * Transport failures are rethrown to the caller of the processor. Any other exception is logged to
 * standard error and sent back as a TApplicationException with InternalError type.
 */
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;
using System;

namespace sytavex.thrift
{
  public partial class ServiceInterface {
    public partial class Processor : Thrift.TProcessor {
      /// <summary>
      /// Serves a GetPenColorMap request; the handler takes no arguments, so args is read only to
      /// consume the request body from the input protocol.
      /// </summary>
      public void GetPenColorMap_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.GetPenColorMap_args args = new ServiceInterface.GetPenColorMap_args();
        // Reading the argument struct and then calling ReadMessageEnd must both happen before any
        // reply is written, so the input stream is positioned at the start of the next request.
        args.Read(iprot);
        iprot.ReadMessageEnd();
        // The result struct collects either the return value or exactly one declared exception,
        // because each catch below ends the inner try after a single assignment.
        ServiceInterface.GetPenColorMap_result result = new ServiceInterface.GetPenColorMap_result();
        try {
          try {
            // Success is assigned only if the handler returns normally; if it throws, Success is
            // left as the struct created it.
            result.Success = cq.GetPenColorMap();
          }
          catch (ProcessInCriticalErrorState e1) {
            // Declared exceptions are not errors at this level: they are stored in the result and
            // sent to the client in a normal Reply, so the client can raise the matching typed
            // exception.
            result.E1 = e1;
          }
          catch (ServiceLockTimeout e2) {
            result.E2 = e2;
          }
          // Passing seqid back unchanged lets the client match this reply to its pending request;
          // the message name uses the same expression in both the reply branch and the error
          // branch.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60954), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          // A transport failure means the connection itself is unusable, so no reply can be
          // written; the exception goes to the server loop, and WriteMessageEnd and Flush below
          // are skipped.
          throw;
        }
        catch (System.Exception ex) {
          // Exceptions the service does not declare, including ones thrown while writing the
          // result, end up here and are written to standard error together with the full exception
          // text.
          System.Console.Error.WriteLine(e.cy("", 62638));
          System.Console.Error.WriteLine(ex.ToString());
          // The client gets only the message text given here with InternalError type; the details
          // of ex are not sent over the wire.
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 61673));
          // The same message name and seqid as a normal reply are used, but with the Exception
          // message type, so the client reads an application exception instead of a result struct.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60954), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        // Both the reply path and the internal-error path fall through to here, so each handled
        // request is closed and flushed exactly once.
        oprot.WriteMessageEnd();
        // Flushing pushes buffered output to the client; on buffered or framed transports, nothing
        // may reach the client without it.
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves getApiVersion; there is no inner try because the handler declares no exceptions, so
      /// any exception it throws becomes an InternalError reply.
      /// </summary>
      public void getApiVersion_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.getApiVersion_args args = new ServiceInterface.getApiVersion_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.getApiVersion_result result = new ServiceInterface.getApiVersion_result();
        try {
          // The handler's return value goes straight into Success; writing the reply happens in
          // the same try, so a failure while writing also takes the InternalError path.
          result.Success = cq.getApiVersion();
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 61437), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 59315));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 62284));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 61437), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves Translate, passing the element name and the three offsets to the handler; the
      /// handler returns nothing, so a successful reply carries a result with no exception field
      /// set.
      /// </summary>
      public void Translate_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.Translate_args args = new ServiceInterface.Translate_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.Translate_result result = new ServiceInterface.Translate_result();
        try {
          try {
            // Example: a name that does not resolve and raises ElementDoesNotExist ends up in E1
            // and is returned as a Reply. A NullReferenceException thrown inside the handler is
            // not caught here and becomes an InternalError.
            cq.Translate(args.Name, args.Dx, args.Dy, args.Dz);
          }
          catch (ElementDoesNotExist e1) {
            // The E numbering belongs to each method's result struct: here E1 is
            // ElementDoesNotExist, while in GetPenColorMap E1 is ProcessInCriticalErrorState, so
            // fields cannot be mapped across methods.
            result.E1 = e1;
          }
          catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          }
          catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          catch (ElementHasWrongType e4) {
            result.E4 = e4;
          }
          catch (InvalidRelativePath e5) {
            result.E5 = e5;
          }
          // This reply is written whether the handler succeeded or one of the five declared
          // exceptions was caught.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 58999), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 59285));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 60981));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 58999), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves Rotate, forwarding the element name and the three per-axis rotation values; it
      /// catches the same five declared exceptions as Translate, in the same E1 to E5 order.
      /// </summary>
      public void Rotate_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.Rotate_args args = new ServiceInterface.Rotate_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.Rotate_result result = new ServiceInterface.Rotate_result();
        try {
          try {
            // Unlike Scale and Reflect, Rotate does not catch InvalidTransformParam; if the
            // handler threw it, it would reach the general catch and be reported as InternalError.
            cq.Rotate(args.Name, args.XRotationDegree, args.YRotationDegree, args.ZRotationDegree);
          }
          catch (ElementDoesNotExist e1) {
            result.E1 = e1;
          }
          catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          }
          catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          catch (ElementHasWrongType e4) {
            result.E4 = e4;
          }
          catch (InvalidRelativePath e5) {
            result.E5 = e5;
          }
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 62140), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 63260));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 59058));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 62140), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves RotateAroundReference; it is the same as Rotate except that args.RotationCenter is
      /// also passed to the handler.
      /// </summary>
      public void RotateAroundReference_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.RotateAroundReference_args args = new ServiceInterface.RotateAroundReference_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.RotateAroundReference_result result = new ServiceInterface.RotateAroundReference_result();
        try {
          try {
            // The rotation center is passed on as read from the request, with no check here; if it
            // is missing or invalid, only the handler's own exceptions report it.
            cq.RotateAroundReference(args.Name, args.XRotationDegree, args.YRotationDegree, args.ZRotationDegree, args.RotationCenter);
          }
          catch (ElementDoesNotExist e1) {
            result.E1 = e1;
          }
          catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          }
          catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          catch (ElementHasWrongType e4) {
            result.E4 = e4;
          }
          catch (InvalidRelativePath e5) {
            result.E5 = e5;
          }
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 58551), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 61260));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 57630));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 58551), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves Scale, forwarding the element name and a single scale factor; it is the first
      /// method in this group with a sixth declared exception.
      /// </summary>
      public void Scale_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.Scale_args args = new ServiceInterface.Scale_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.Scale_result result = new ServiceInterface.Scale_result();
        try {
          try {
            // Any validation of the scale factor, such as a zero or negative value, can only come
            // from the handler, surfacing as one of the caught exceptions.
            cq.Scale(args.Name, args.ScaleFactor);
          }
          catch (ElementDoesNotExist e1) {
            result.E1 = e1;
          }
          catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          }
          catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          catch (ElementHasWrongType e4) {
            result.E4 = e4;
          }
          catch (InvalidRelativePath e5) {
            result.E5 = e5;
          }
          catch (InvalidTransformParam e6) {
            // InvalidTransformParam is mapped to E6, so clients can tell a rejected parameter
            // apart from a missing or wrongly typed element.
            result.E6 = e6;
          }
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 62900), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 62909));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 61267));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 62900), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves ScaleWithReference; it matches Scale but also passes args.ReferencePoint, and it
      /// catches the same six exceptions in the same order.
      /// </summary>
      public void ScaleWithReference_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.ScaleWithReference_args args = new ServiceInterface.ScaleWithReference_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.ScaleWithReference_result result = new ServiceInterface.ScaleWithReference_result();
        try {
          try {
            // The reference point is taken from the request exactly as deserialized; this method
            // adds no defaults or checks of its own.
            cq.ScaleWithReference(args.Name, args.ScaleFactor, args.ReferencePoint);
          }
          catch (ElementDoesNotExist e1) {
            result.E1 = e1;
          }
          catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          }
          catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          catch (ElementHasWrongType e4) {
            result.E4 = e4;
          }
          catch (InvalidRelativePath e5) {
            result.E5 = e5;
          }
          catch (InvalidTransformParam e6) {
            result.E6 = e6;
          }
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60234), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 62104));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 63160));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60234), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves Reflect, forwarding the element name and args.ReflectionPlane, with the same six
      /// declared exceptions as Scale.
      /// </summary>
      public void Reflect_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.Reflect_args args = new ServiceInterface.Reflect_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.Reflect_result result = new ServiceInterface.Reflect_result();
        try {
          try {
            // A plane the handler rejects as InvalidTransformParam comes back to the client as E6
            // in a normal Reply, not as an application error.
            cq.Reflect(args.Name, args.ReflectionPlane);
          }
          catch (ElementDoesNotExist e1) {
            result.E1 = e1;
          }
          catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          }
          catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          catch (ElementHasWrongType e4) {
            result.E4 = e4;
          }
          catch (InvalidRelativePath e5) {
            result.E5 = e5;
          }
          catch (InvalidTransformParam e6) {
            result.E6 = e6;
          }
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 57913), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 59407));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 60500));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 57913), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves ReflectWithReference; the plane argument here is args.Plane, not ReflectionPlane as
      /// in Reflect, and it is passed together with args.ReferencePoint.
      /// </summary>
      public void ReflectWithReference_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.ReflectWithReference_args args = new ServiceInterface.ReflectWithReference_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.ReflectWithReference_result result = new ServiceInterface.ReflectWithReference_result();
        try {
          try {
            // Error handling matches Reflect: five element and service exceptions plus
            // InvalidTransformParam, stored in E1 to E6.
            cq.ReflectWithReference(args.Name, args.Plane, args.ReferencePoint);
          }
          catch (ElementDoesNotExist e1) {
            result.E1 = e1;
          }
          catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          }
          catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          catch (ElementHasWrongType e4) {
            result.E4 = e4;
          }
          catch (InvalidRelativePath e5) {
            result.E5 = e5;
          }
          catch (InvalidTransformParam e6) {
            result.E6 = e6;
          }
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 61948), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 60795));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 57932));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 61948), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves ResetTransformation for one named element; it declares five exceptions and, unlike
      /// Scale and Reflect, has no InvalidTransformParam case.
      /// </summary>
      public void ResetTransformation_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.ResetTransformation_args args = new ServiceInterface.ResetTransformation_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.ResetTransformation_result result = new ServiceInterface.ResetTransformation_result();
        try {
          try {
            // The handler returns nothing, so the only thing the client learns from the reply is
            // whether an exception field was set.
            cq.ResetTransformation(args.Name);
          }
          catch (ElementDoesNotExist e1) {
            result.E1 = e1;
          }
          catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          }
          catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          catch (ElementHasWrongType e4) {
            result.E4 = e4;
          }
          catch (InvalidRelativePath e5) {
            result.E5 = e5;
          }
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 58564), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 59592));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 58837));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 58564), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves ApplyTransformation with the same argument and exception layout as
      /// ResetTransformation, differing only in the handler method it calls.
      /// </summary>
      public void ApplyTransformation_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.ApplyTransformation_args args = new ServiceInterface.ApplyTransformation_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.ApplyTransformation_result result = new ServiceInterface.ApplyTransformation_result();
        try {
          try {
            // As with the other transformation calls, the element name goes to the handler
            // unchanged; resolving it and reporting ElementDoesNotExist or InvalidRelativePath
            // happens there.
            cq.ApplyTransformation(args.Name);
          }
          catch (ElementDoesNotExist e1) {
            result.E1 = e1;
          }
          catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          }
          catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          catch (ElementHasWrongType e4) {
            result.E4 = e4;
          }
          catch (InvalidRelativePath e5) {
            result.E5 = e5;
          }
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 61725), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 59735));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 59308));
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 61725), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      /// <summary>
      /// Serves getSignalCollectorParameters; it returns a value like GetPenColorMap, but it also
      /// declares PropertyNotFound, which comes first as E1.
      /// </summary>
      public void getSignalCollectorParameters_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ServiceInterface.getSignalCollectorParameters_args args = new ServiceInterface.getSignalCollectorParameters_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ServiceInterface.getSignalCollectorParameters_result result = new ServiceInterface.getSignalCollectorParameters_result();
        try {
          try {
            // On success Success holds the handler's return value; if one of the three declared
            // exceptions is caught, Success is not assigned.
            result.Success = cq.getSignalCollectorParameters();
          }
          catch (PropertyNotFound e1) {
            // Because E1 here is PropertyNotFound, ProcessInCriticalErrorState moves to E2 and
            // ServiceLockTimeout to E3, unlike in GetPenColorMap.
            result.E1 = e1;
          }
          catch (ProcessInCriticalErrorState e2) {
            result.E2 = e2;
          }
          catch (ServiceLockTimeout e3) {
            result.E3 = e3;
          }
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60353), Thrift.Protocol.TMessageType.Reply, seqid));
          result.Write(oprot);
        }
        catch (Thrift.Transport.TTransportException) {
          throw;
        }
        catch (System.Exception ex) {
          System.Console.Error.WriteLine(e.cy("", 60521));
          System.Console.Error.WriteLine(ex.ToString());
          Thrift.TApplicationException appException = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.InternalError, e.cy("", 61422));
          // As in every method in this group, the error message reuses the reply's name and seqid
          // so the client can match the failure to its request.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(e.cy("", 60353), Thrift.Protocol.TMessageType.Exception, seqid));
          appException.Write(oprot);
        }
        // Closing and flushing here ends the request; a request that hit a transport failure skips
        // this step because the exception was rethrown above.
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }
  }
}
