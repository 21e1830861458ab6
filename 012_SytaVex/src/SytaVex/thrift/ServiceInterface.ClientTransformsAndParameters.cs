/*
 * Gives remote callers blocking access to a service that moves, rotates, scales and reflects named
 * items in 3D, resets or applies their transformations, and reads or writes signal-collector,
 * projector-connection and global projection parameters. Each operation has three methods: a
 * public wrapper, a send_ method that writes a Call message to the shared output protocol oprot_
 * and flushes it, and a recv_ method that reads the reply from the shared input protocol iprot_.
 * The recv_ method then either returns, returns a value, or throws an exception carried in the
 * reply. The send_ and recv_ methods share the protocol streams and seqid_. They must run in
 * strict pairs: each send_ must be followed by its own recv_ before the next send_ on the same
 * client.
 */
#pragma warning disable 1591

using System;

namespace sytavex.thrift {
  public partial class ServiceInterface {
    public partial class Client : IDisposable, ServiceInterface.Iface, ServiceInterface.ISync {

      /// <summary>
      /// Serializes one Translate request: the message header, then a Translate_args struct
      /// carrying the item name and the three offsets, then the message end, and finally a flush.
      /// The offsets are copied into the struct as given, with no range check or unit conversion
      /// here.
      /// </summary>
      public void send_Translate(string name, double dx, double dy, double dz)
      {
        // The method name in the header is what the receiving side uses to choose the handler.
        // seqid_ is read here but not changed by anything in this file.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("Translate", Thrift.Protocol.TMessageType.Call, seqid_));
        Translate_args args = new Translate_args();
        args.Name = name;
        args.Dx = dx;
        args.Dy = dy;
        args.Dz = dz;
        // The struct has to be written between WriteMessageBegin and WriteMessageEnd. If that
        // order changes, the receiver cannot frame the request.
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flushing pushes any buffered bytes onto the transport. Without it, the request could
        // stay in a buffer, and the matching recv_ call could wait for a reply that never comes.
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the Translate reply. A void operation succeeds only when the reply is a normal
      /// message and none of its five declared exception fields is set.
      /// </summary>
      public void recv_Translate()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        // An Exception-type message is a protocol-level failure, such as an unknown method, rather
        // than one of the declared exceptions. Its body is read and the message is ended before
        // throwing, so iprot_ is left at the start of the next message.
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Translate_result result = new Translate_result();
        // Reading the full result struct before ReadMessageEnd consumes the whole reply, even when
        // it holds an exception.
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // The declared exceptions are checked in a fixed order, e1 through e5, and the first one
        // set is thrown. For example, if e2 and e4 were both set, only E2 would reach the caller.
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        if (result.__isset.e4) {
          throw result.E4;
        }
        if (result.__isset.e5) {
          throw result.E5;
        }
        // Reaching this line means no exception field was set, which is the only success outcome
        // for this void call.
        return;
      }

      /// <summary>
      /// Performs a blocking Rotate round trip. If send_Rotate throws, recv_Rotate is never
      /// reached.
      /// </summary>
      public void Rotate(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree)
      {
        send_Rotate(name, xRotationDegree, yRotationDegree, zRotationDegree);
        recv_Rotate();
      }

      /// <summary>
      /// Writes the three angles exactly as passed. Nothing here normalizes them, so 450 is sent as
      /// 450, not 90.
      /// </summary>
      public void send_Rotate(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("Rotate", Thrift.Protocol.TMessageType.Call, seqid_));
        Rotate_args args = new Rotate_args();
        args.Name = name;
        args.XRotationDegree = xRotationDegree;
        args.YRotationDegree = yRotationDegree;
        args.ZRotationDegree = zRotationDegree;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Follows the same reply handling as recv_Translate: a protocol exception first, then the
      /// declared exceptions e1 to e5 in order, otherwise a normal return.
      /// </summary>
      public void recv_Rotate()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Rotate_result result = new Rotate_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        if (result.__isset.e4) {
          throw result.E4;
        }
        if (result.__isset.e5) {
          throw result.E5;
        }
        return;
      }

      /// <summary>
      /// Rotation about an explicit centre point. It uses the same blocking send-then-receive
      /// pairing as Rotate.
      /// </summary>
      public void RotateAroundReference(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree, Vector3D rotationCenter)
      {
        send_RotateAroundReference(name, xRotationDegree, yRotationDegree, zRotationDegree, rotationCenter);
        recv_RotateAroundReference();
      }

      /// <summary>
      /// Identical to send_Rotate except that rotationCenter is added as a fifth argument field
      /// before the struct is written.
      /// </summary>
      public void send_RotateAroundReference(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree, Vector3D rotationCenter)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("RotateAroundReference", Thrift.Protocol.TMessageType.Call, seqid_));
        RotateAroundReference_args args = new RotateAroundReference_args();
        args.Name = name;
        args.XRotationDegree = xRotationDegree;
        args.YRotationDegree = yRotationDegree;
        args.ZRotationDegree = zRotationDegree;
        // The Vector3D is attached to the args struct as given, and the struct's own Write decides
        // how it is encoded.
        args.RotationCenter = rotationCenter;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// The reply declares the same five exception fields as the plain Rotate, checked in the same
      /// order.
      /// </summary>
      public void recv_RotateAroundReference()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        RotateAroundReference_result result = new RotateAroundReference_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        if (result.__isset.e4) {
          throw result.E4;
        }
        if (result.__isset.e5) {
          throw result.E5;
        }
        return;
      }

      /// <summary>
      /// Uniform scaling of the named item by a single factor, as a blocking round trip.
      /// </summary>
      public void Scale(string name, double scaleFactor)
      {
        send_Scale(name, scaleFactor);
        recv_Scale();
      }

      /// <summary>
      /// The factor goes out unchecked. Zero, negative or non-finite values reach the service
      /// unchanged, and any rejection can only come back through the reply.
      /// </summary>
      public void send_Scale(string name, double scaleFactor)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("Scale", Thrift.Protocol.TMessageType.Call, seqid_));
        Scale_args args = new Scale_args();
        args.Name = name;
        args.ScaleFactor = scaleFactor;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Scale replies can carry six declared exceptions, one more than the Translate and Rotate
      /// replies. This method checks all six.
      /// </summary>
      public void recv_Scale()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Scale_result result = new Scale_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        if (result.__isset.e4) {
          throw result.E4;
        }
        if (result.__isset.e5) {
          throw result.E5;
        }
        // e6 is checked last, so it is thrown only when e1 through e5 are all unset.
        if (result.__isset.e6) {
          throw result.E6;
        }
        return;
      }

      /// <summary>
      /// Scaling about a reference point, as a blocking round trip.
      /// </summary>
      public void ScaleWithReference(string name, double scaleFactor, Vector3D referencePoint)
      {
        send_ScaleWithReference(name, scaleFactor, referencePoint);
        recv_ScaleWithReference();
      }

      /// <summary>
      /// Writes the name, the factor and the reference point into one args struct, then frames and
      /// flushes it like every other send_ method.
      /// </summary>
      public void send_ScaleWithReference(string name, double scaleFactor, Vector3D referencePoint)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("ScaleWithReference", Thrift.Protocol.TMessageType.Call, seqid_));
        ScaleWithReference_args args = new ScaleWithReference_args();
        args.Name = name;
        args.ScaleFactor = scaleFactor;
        args.ReferencePoint = referencePoint;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Handles the same six-exception reply layout as recv_Scale, in the same e1 to e6 order.
      /// </summary>
      public void recv_ScaleWithReference()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        ScaleWithReference_result result = new ScaleWithReference_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        if (result.__isset.e4) {
          throw result.E4;
        }
        if (result.__isset.e5) {
          throw result.E5;
        }
        if (result.__isset.e6) {
          throw result.E6;
        }
        return;
      }

      /// <summary>
      /// Reflection of the named item across a ReferencePlane value, as a blocking round trip.
      /// </summary>
      public void Reflect(string name, ReferencePlane reflectionPlane)
      {
        send_Reflect(name, reflectionPlane);
        recv_Reflect();
      }

      /// <summary>
      /// The plane value is placed in the ReflectionPlane field of the args struct without any
      /// translation.
      /// </summary>
      public void send_Reflect(string name, ReferencePlane reflectionPlane)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("Reflect", Thrift.Protocol.TMessageType.Call, seqid_));
        Reflect_args args = new Reflect_args();
        args.Name = name;
        args.ReflectionPlane = reflectionPlane;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reflect shares Scale's six declared exceptions. Any code that handles them needs to cover
      /// E6 as well.
      /// </summary>
      public void recv_Reflect()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        Reflect_result result = new Reflect_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        if (result.__isset.e4) {
          throw result.E4;
        }
        if (result.__isset.e5) {
          throw result.E5;
        }
        if (result.__isset.e6) {
          throw result.E6;
        }
        return;
      }

      /// <summary>
      /// Reflection across a plane placed relative to a reference point, as a blocking round trip.
      /// </summary>
      public void ReflectWithReference(string name, ReferencePlane plane, Vector3D referencePoint)
      {
        send_ReflectWithReference(name, plane, referencePoint);
        recv_ReflectWithReference();
      }

      /// <summary>
      /// The parameter plane is stored in args.Plane; the args field name differs from the one used
      /// by Reflect.
      /// </summary>
      public void send_ReflectWithReference(string name, ReferencePlane plane, Vector3D referencePoint)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("ReflectWithReference", Thrift.Protocol.TMessageType.Call, seqid_));
        ReflectWithReference_args args = new ReflectWithReference_args();
        args.Name = name;
        args.Plane = plane;
        args.ReferencePoint = referencePoint;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reads the reply and checks e1 through e6 in order, so at most one declared exception is
      /// thrown per call.
      /// </summary>
      public void recv_ReflectWithReference()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        ReflectWithReference_result result = new ReflectWithReference_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        if (result.__isset.e4) {
          throw result.E4;
        }
        if (result.__isset.e5) {
          throw result.E5;
        }
        if (result.__isset.e6) {
          throw result.E6;
        }
        return;
      }

      /// <summary>
      /// Sends only the item name and waits for an empty or exception-carrying reply.
      /// </summary>
      public void ResetTransformation(string name)
      {
        send_ResetTransformation(name);
        recv_ResetTransformation();
      }

      /// <summary>
      /// The args struct holds just the name. It is still framed and flushed like the requests that
      /// carry more data.
      /// </summary>
      public void send_ResetTransformation(string name)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("ResetTransformation", Thrift.Protocol.TMessageType.Call, seqid_));
        ResetTransformation_args args = new ResetTransformation_args();
        args.Name = name;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Five declared exceptions, the same set of checks as Translate.
      /// </summary>
      public void recv_ResetTransformation()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        ResetTransformation_result result = new ResetTransformation_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        if (result.__isset.e4) {
          throw result.E4;
        }
        if (result.__isset.e5) {
          throw result.E5;
        }
        return;
      }

      /// <summary>
      /// Sends only the item name and blocks until the service confirms or reports a failure.
      /// </summary>
      public void ApplyTransformation(string name)
      {
        send_ApplyTransformation(name);
        recv_ApplyTransformation();
      }

      public void send_ApplyTransformation(string name)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("ApplyTransformation", Thrift.Protocol.TMessageType.Call, seqid_));
        ApplyTransformation_args args = new ApplyTransformation_args();
        args.Name = name;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// A normal return means none of e1 through e5 was set in the reply.
      /// </summary>
      public void recv_ApplyTransformation()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        ApplyTransformation_result result = new ApplyTransformation_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        if (result.__isset.e4) {
          throw result.E4;
        }
        if (result.__isset.e5) {
          throw result.E5;
        }
        return;
      }

      /// <summary>
      /// The first operation in this group that returns a value. The wrapper passes on whatever
      /// recv_ yields.
      /// </summary>
      public SignalCollectorParameters getSignalCollectorParameters()
      {
        send_getSignalCollectorParameters();
        return recv_getSignalCollectorParameters();
      }

      /// <summary>
      /// The args struct is empty, but it is still written so the request body has the struct the
      /// receiver expects.
      /// </summary>
      public void send_getSignalCollectorParameters()
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("getSignalCollectorParameters", Thrift.Protocol.TMessageType.Call, seqid_));
        getSignalCollectorParameters_args args = new getSignalCollectorParameters_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Returns the decoded parameters or throws. It never returns without a value.
      /// </summary>
      public SignalCollectorParameters recv_getSignalCollectorParameters()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getSignalCollectorParameters_result result = new getSignalCollectorParameters_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // The success field is checked before any exception field, so a reply with a result set is
        // returned even if an exception flag were also present.
        if (result.__isset.success) {
          return result.Success;
        }
        // Only three declared exceptions exist for this getter, checked in order e1, e2, e3.
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        // If neither a result nor any exception is set, a MissingResult exception is raised so
        // that the caller never receives an empty default.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "getSignalCollectorParameters failed: unknown result");
      }

      /// <summary>
      /// Sends the complete parameter object and blocks until the reply confirms it or reports an
      /// error.
      /// </summary>
      public void setSignalCollectorParameters(SignalCollectorParameters parameters)
      {
        send_setSignalCollectorParameters(parameters);
        recv_setSignalCollectorParameters();
      }

      public void send_setSignalCollectorParameters(SignalCollectorParameters parameters)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("setSignalCollectorParameters", Thrift.Protocol.TMessageType.Call, seqid_));
        setSignalCollectorParameters_args args = new setSignalCollectorParameters_args();
        args.Parameters = parameters;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Three declared exceptions. If none is set, the call returns normally.
      /// </summary>
      public void recv_setSignalCollectorParameters()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        setSignalCollectorParameters_result result = new setSignalCollectorParameters_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        return;
      }

      /// <summary>
      /// Switches the feature on or off, as a blocking round trip. Both true and false are sent the
      /// same way, as a single boolean field.
      /// </summary>
      public void activateRemoteControl(bool activate)
      {
        send_activateRemoteControl(activate);
        recv_activateRemoteControl();
      }

      public void send_activateRemoteControl(bool activate)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("activateRemoteControl", Thrift.Protocol.TMessageType.Call, seqid_));
        activateRemoteControl_args args = new activateRemoteControl_args();
        args.Activate = activate;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Checks e1 through e3 in order after the whole result struct has been consumed.
      /// </summary>
      public void recv_activateRemoteControl()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        activateRemoteControl_result result = new activateRemoteControl_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        return;
      }

      /// <summary>
      /// Turns the feature on or off, as a blocking round trip with a single boolean argument.
      /// </summary>
      public void activateReflectionDetection(bool activate)
      {
        send_activateReflectionDetection(activate);
        recv_activateReflectionDetection();
      }

      public void send_activateReflectionDetection(bool activate)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("activateReflectionDetection", Thrift.Protocol.TMessageType.Call, seqid_));
        activateReflectionDetection_args args = new activateReflectionDetection_args();
        args.Activate = activate;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Reply handling identical to recv_activateRemoteControl: a protocol exception, then e1 to
      /// e3, otherwise a normal return.
      /// </summary>
      public void recv_activateReflectionDetection()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        activateReflectionDetection_result result = new activateReflectionDetection_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.e1) {
          throw result.E1;
        }
        if (result.__isset.e2) {
          throw result.E2;
        }
        if (result.__isset.e3) {
          throw result.E3;
        }
        return;
      }

      /// <summary>
      /// Returns the projector connection parameters from a blocking round trip.
      /// </summary>
      public ProjectorConnectionParameters getProjectorConnectionParameters()
      {
        send_getProjectorConnectionParameters();
        return recv_getProjectorConnectionParameters();
      }

      public void send_getProjectorConnectionParameters()
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("getProjectorConnectionParameters", Thrift.Protocol.TMessageType.Call, seqid_));
        getProjectorConnectionParameters_args args = new getProjectorConnectionParameters_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// This reply declares no exception fields. The only outcomes are the returned result, a
      /// protocol-level exception, or MissingResult.
      /// </summary>
      public ProjectorConnectionParameters recv_getProjectorConnectionParameters()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getProjectorConnectionParameters_result result = new getProjectorConnectionParameters_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        // Raised when the reply parsed without error but carried no success value.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "getProjectorConnectionParameters failed: unknown result");
      }

      /// <summary>
      /// Sends the connection parameters and waits for an acknowledgement.
      /// </summary>
      public void setProjectorConnectionParameters(ProjectorConnectionParameters parameters)
      {
        send_setProjectorConnectionParameters(parameters);
        recv_setProjectorConnectionParameters();
      }

      public void send_setProjectorConnectionParameters(ProjectorConnectionParameters parameters)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("setProjectorConnectionParameters", Thrift.Protocol.TMessageType.Call, seqid_));
        setProjectorConnectionParameters_args args = new setProjectorConnectionParameters_args();
        args.Parameters = parameters;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// The reply declares no exceptions. After any protocol-level exception is ruled out, the
      /// call returns normally.
      /// </summary>
      public void recv_setProjectorConnectionParameters()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        setProjectorConnectionParameters_result result = new setProjectorConnectionParameters_result();
        // The result is read only to consume the reply body, which keeps iprot_ aligned for the
        // next call. None of its contents are inspected.
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        return;
      }

      /// <summary>
      /// Returns the current global projection parameters.
      /// </summary>
      public GlobalProjectionParameters getGlobalProjectionParameters()
      {
        send_getGlobalProjectionParameters();
        return recv_getGlobalProjectionParameters();
      }

      public void send_getGlobalProjectionParameters()
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("getGlobalProjectionParameters", Thrift.Protocol.TMessageType.Call, seqid_));
        getGlobalProjectionParameters_args args = new getGlobalProjectionParameters_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Checks success first. With no declared exceptions, an empty reply becomes MissingResult.
      /// </summary>
      public GlobalProjectionParameters recv_getGlobalProjectionParameters()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getGlobalProjectionParameters_result result = new getGlobalProjectionParameters_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "getGlobalProjectionParameters failed: unknown result");
      }

      /// <summary>
      /// Returns the same type as getGlobalProjectionParameters but issues a separate remote call,
      /// so the two results can differ.
      /// </summary>
      public GlobalProjectionParameters getGlobalProjectionDefaults()
      {
        send_getGlobalProjectionDefaults();
        return recv_getGlobalProjectionDefaults();
      }

      public void send_getGlobalProjectionDefaults()
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("getGlobalProjectionDefaults", Thrift.Protocol.TMessageType.Call, seqid_));
        getGlobalProjectionDefaults_args args = new getGlobalProjectionDefaults_args();
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Same decoding as recv_getGlobalProjectionParameters: the result if set, otherwise a
      /// protocol exception or MissingResult.
      /// </summary>
      public GlobalProjectionParameters recv_getGlobalProjectionDefaults()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        getGlobalProjectionDefaults_result result = new getGlobalProjectionDefaults_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.__isset.success) {
          return result.Success;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "getGlobalProjectionDefaults failed: unknown result");
      }

      /// <summary>
      /// Sends the full parameter object, then blocks on the matching reply read.
      /// </summary>
      public void setGlobalProjectionParameters(GlobalProjectionParameters parameters)
      {
        send_setGlobalProjectionParameters(parameters);
        recv_setGlobalProjectionParameters();
      }

      /// <summary>
      /// Frames and flushes a setGlobalProjectionParameters request with the given object placed in
      /// args.Parameters.
      /// </summary>
      public void send_setGlobalProjectionParameters(GlobalProjectionParameters parameters)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("setGlobalProjectionParameters", Thrift.Protocol.TMessageType.Call, seqid_));
        setGlobalProjectionParameters_args args = new setGlobalProjectionParameters_args();
        args.Parameters = parameters;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

    }
  }
}
