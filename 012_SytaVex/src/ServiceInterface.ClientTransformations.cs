/*
 * Synchronous Thrift client calls for the remote operations LoadLicense, TransferDataToFile,
 * RemoveFile, SetPenColorMap, GetPenColorMap, GetVersion and a group of transformations applied to
 * an object picked by name. Each public operation calls send_X and then blocks in recv_X. send_X
 * writes one Call message tagged with the shared seqid_ to oprot_ and flushes the transport.
 * recv_X reads the reply from iprot_ and decodes it in a fixed order: a protocol-level exception
 * message first, then the success value if the call has one, then the declared service exceptions
 * in field order. recv_X decodes whatever message arrives next as its own reply, so each send must
 * be followed by its matching recv before another request's reply is read.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class ServiceInterface {
  public partial class Client : IDisposable, Iface, ISync {

    /// <summary>
    /// Builds the LoadLicense request: a message header, then an args struct holding only the
    /// filename, then the message end.
    /// </summary>
    public void send_LoadLicense(string filename)
    {
      // seqid_ is only read here, never changed, so the header carries whatever value the field
      // holds when the call is made.
      oprot_.WriteMessageBegin(new TMessage("LoadLicense", TMessageType.Call, seqid_));
      LoadLicense_args args = new LoadLicense_args();
      args.Filename = filename;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Without the flush, a buffered transport could keep the request in memory while
      // recv_LoadLicense waits forever for a reply.
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Decodes the LoadLicense reply into a bool, or throws whichever failure the reply carries.
    /// </summary>
    public bool recv_LoadLicense()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      // An Exception-type reply carries a TApplicationException in place of the result struct. The
      // message end is read before throwing, so the input protocol is left at the next message
      // boundary.
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      // The result struct records which of its fields were present in the __isset flags, and those
      // flags drive the branches below.
      LoadLicense_result result = new LoadLicense_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // success is tested before any exception field, so if a reply set both, the value is
      // returned and the exception is ignored.
      if (result.__isset.success) {
        return result.Success;
      }
      // ea is checked before eb, so only the first one set in that order reaches the caller.
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      // Reached when the reply set neither success nor any declared exception, for example an
      // empty result struct. The bool is never silently defaulted to false.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "LoadLicense failed: unknown result");
    }

    /// <summary>
    /// Returns normally only after a reply arrives with none of ea, eb or ec set. Otherwise the
    /// first one set is thrown.
    /// </summary>
    public void TransferDataToFile(byte[] data, string remoteFilename, bool overwrite)
    {
      send_TransferDataToFile(data, remoteFilename, overwrite);
      recv_TransferDataToFile();
    }

    public void send_TransferDataToFile(byte[] data, string remoteFilename, bool overwrite)
    {
      oprot_.WriteMessageBegin(new TMessage("TransferDataToFile", TMessageType.Call, seqid_));
      TransferDataToFile_args args = new TransferDataToFile_args();
      // The whole byte array is serialised into this single message by args.Write, so the full
      // payload goes in one call with no chunking.
      args.Data = data;
      args.RemoteFilename = remoteFilename;
      // overwrite is sent as given; whether an existing remote file is replaced is decided only by
      // the server's reply.
      args.Overwrite = overwrite;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Unlike recv_LoadLicense, this has no success field to check, because the operation returns
    /// nothing.
    /// </summary>
    public void recv_TransferDataToFile()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      TransferDataToFile_result result = new TransferDataToFile_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      // For a void call, a reply with no exception flag set is the only success case.
      return;
    }

    /// <summary>
    /// Same pattern as TransferDataToFile: a request with one remotePath string, then a blocking
    /// read of a reply that may carry ea, eb or ec.
    /// </summary>
    public void RemoveFile(string remotePath)
    {
      send_RemoveFile(remotePath);
      recv_RemoveFile();
    }

    public void send_RemoveFile(string remotePath)
    {
      oprot_.WriteMessageBegin(new TMessage("RemoveFile", TMessageType.Call, seqid_));
      RemoveFile_args args = new RemoveFile_args();
      args.RemotePath = remotePath;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Checks three declared exceptions, ea, eb and ec, in that order after the
    /// TApplicationException case.
    /// </summary>
    public void recv_RemoveFile()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      RemoveFile_result result = new RemoveFile_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      return;
    }

    /// <summary>
    /// Sends the whole dictionary in one call and returns only once the server reply shows no ea or
    /// eb.
    /// </summary>
    public void SetPenColorMap(Dictionary<short, RGBValue> colorMap)
    {
      send_SetPenColorMap(colorMap);
      recv_SetPenColorMap();
    }

    public void send_SetPenColorMap(Dictionary<short, RGBValue> colorMap)
    {
      oprot_.WriteMessageBegin(new TMessage("SetPenColorMap", TMessageType.Call, seqid_));
      SetPenColorMap_args args = new SetPenColorMap_args();
      // The dictionary is handed to args without copying and written by args.Write below, so its
      // entries are serialised as they stand at that moment. An empty dictionary goes out as an
      // empty map.
      args.ColorMap = colorMap;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Only two declared exceptions, ea and eb, are possible here, fewer than the file and
    /// transformation calls check.
    /// </summary>
    public void recv_SetPenColorMap()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      SetPenColorMap_result result = new SetPenColorMap_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // If both ea and eb were set, ea wins because it is tested first.
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      return;
    }

    /// <summary>
    /// Round trip that returns the server's map, or throws if the reply has no map and no declared
    /// exception.
    /// </summary>
    public Dictionary<short, RGBValue> GetPenColorMap()
    {
      send_GetPenColorMap();
      return recv_GetPenColorMap();
    }

    public void send_GetPenColorMap()
    {
      oprot_.WriteMessageBegin(new TMessage("GetPenColorMap", TMessageType.Call, seqid_));
      // The args struct has no fields, but it is still written so the message body has the struct
      // framing that the reading side expects.
      GetPenColorMap_args args = new GetPenColorMap_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public Dictionary<short, RGBValue> recv_GetPenColorMap()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetPenColorMap_result result = new GetPenColorMap_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // A map read from the reply is returned as-is; an empty map still counts as set and is
      // returned, not treated as missing.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      // Raised only when success, ea and eb are all absent, so callers never receive a null map
      // for a missing result.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetPenColorMap failed: unknown result");
    }

    /// <summary>
    /// Same parameterless round trip as GetPenColorMap, returning a string instead of a map.
    /// </summary>
    public string GetVersion()
    {
      send_GetVersion();
      return recv_GetVersion();
    }

    public void send_GetVersion()
    {
      oprot_.WriteMessageBegin(new TMessage("GetVersion", TMessageType.Call, seqid_));
      GetVersion_args args = new GetVersion_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public string recv_GetVersion()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetVersion_result result = new GetVersion_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // A set success field is returned even if the string is empty.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      // MissingResult here means the reply had none of success, ea or eb.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetVersion failed: unknown result");
    }

    /// <summary>
    /// dx, dy and dz are sent unchanged with no client-side checks. For example, Translate("a",
    /// 1.5, 0, -2) puts exactly 1.5, 0 and -2 into the args struct.
    /// </summary>
    public void Translate(string name, double dx, double dy, double dz)
    {
      send_Translate(name, dx, dy, dz);
      recv_Translate();
    }

    public void send_Translate(string name, double dx, double dy, double dz)
    {
      oprot_.WriteMessageBegin(new TMessage("Translate", TMessageType.Call, seqid_));
      Translate_args args = new Translate_args();
      args.Name = name;
      args.Dx = dx;
      args.Dy = dy;
      args.Dz = dz;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Five declared exceptions are possible for the transformation calls that take a name, checked
    /// in the order ea, eb, ec, ed, ee.
    /// </summary>
    public void recv_Translate()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      Translate_result result = new Translate_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Checked strictly in field order, so if ea and ec were both set, the caller sees ea.
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      return;
    }

    /// <summary>
    /// The three angles are written as doubles exactly as passed. No conversion, such as degrees to
    /// radians or wrapping at 360, happens on this side.
    /// </summary>
    public void Rotate(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree)
    {
      send_Rotate(name, xRotationDegree, yRotationDegree, zRotationDegree);
      recv_Rotate();
    }

    public void send_Rotate(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree)
    {
      oprot_.WriteMessageBegin(new TMessage("Rotate", TMessageType.Call, seqid_));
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
    /// Shares the five-exception decoding of recv_Translate; only the result struct type differs.
    /// </summary>
    public void recv_Rotate()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      Rotate_result result = new Rotate_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      return;
    }

    /// <summary>
    /// Same as Rotate plus a rotationCenter, so the request carries four doubles, the name and one
    /// Vector3D struct.
    /// </summary>
    public void RotateAroundReference(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree, Vector3D rotationCenter)
    {
      send_RotateAroundReference(name, xRotationDegree, yRotationDegree, zRotationDegree, rotationCenter);
      recv_RotateAroundReference();
    }

    public void send_RotateAroundReference(string name, double xRotationDegree, double yRotationDegree, double zRotationDegree, Vector3D rotationCenter)
    {
      oprot_.WriteMessageBegin(new TMessage("RotateAroundReference", TMessageType.Call, seqid_));
      RotateAroundReference_args args = new RotateAroundReference_args();
      args.Name = name;
      args.XRotationDegree = xRotationDegree;
      args.YRotationDegree = yRotationDegree;
      args.ZRotationDegree = zRotationDegree;
      // rotationCenter is serialised as a nested struct inside the args by args.Write.
      args.RotationCenter = rotationCenter;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_RotateAroundReference()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      RotateAroundReference_result result = new RotateAroundReference_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      return;
    }

    /// <summary>
    /// scaleFactor goes out unchecked, so zero or negative factors reach the server and any
    /// rejection comes back as one of the declared exceptions.
    /// </summary>
    public void Scale(string name, double scaleFactor)
    {
      send_Scale(name, scaleFactor);
      recv_Scale();
    }

    public void send_Scale(string name, double scaleFactor)
    {
      oprot_.WriteMessageBegin(new TMessage("Scale", TMessageType.Call, seqid_));
      Scale_args args = new Scale_args();
      args.Name = name;
      args.ScaleFactor = scaleFactor;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Scaling adds a sixth declared exception, ef, checked last after ea through ee.
    /// </summary>
    public void recv_Scale()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      Scale_result result = new Scale_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      // ef is only thrown when none of ea through ee is set, because of the fixed check order.
      if (result.__isset.ef) {
        throw result.Ef;
      }
      return;
    }

    /// <summary>
    /// Like Scale but with a referencePoint struct added to the args, and it decodes the same six
    /// exception fields.
    /// </summary>
    public void ScaleWithReference(string name, double scaleFactor, Vector3D referencePoint)
    {
      send_ScaleWithReference(name, scaleFactor, referencePoint);
      recv_ScaleWithReference();
    }

    public void send_ScaleWithReference(string name, double scaleFactor, Vector3D referencePoint)
    {
      oprot_.WriteMessageBegin(new TMessage("ScaleWithReference", TMessageType.Call, seqid_));
      ScaleWithReference_args args = new ScaleWithReference_args();
      args.Name = name;
      args.ScaleFactor = scaleFactor;
      args.ReferencePoint = referencePoint;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_ScaleWithReference()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ScaleWithReference_result result = new ScaleWithReference_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      if (result.__isset.ef) {
        throw result.Ef;
      }
      return;
    }

    /// <summary>
    /// Sends the name and a ReferencePlane value, then blocks until the reply is decoded against
    /// six possible exceptions.
    /// </summary>
    public void Reflect(string name, ReferencePlane reflectionPlane)
    {
      send_Reflect(name, reflectionPlane);
      recv_Reflect();
    }

    public void send_Reflect(string name, ReferencePlane reflectionPlane)
    {
      oprot_.WriteMessageBegin(new TMessage("Reflect", TMessageType.Call, seqid_));
      Reflect_args args = new Reflect_args();
      args.Name = name;
      // The plane argument is stored in the args field ReflectionPlane here, while
      // ReflectWithReference stores it in a field named Plane. Each args type has its own field
      // names.
      args.ReflectionPlane = reflectionPlane;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_Reflect()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      Reflect_result result = new Reflect_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      if (result.__isset.ef) {
        throw result.Ef;
      }
      return;
    }

    /// <summary>
    /// Reflect variant that also sends a referencePoint struct and decodes the same six exceptions.
    /// </summary>
    public void ReflectWithReference(string name, ReferencePlane plane, Vector3D referencePoint)
    {
      send_ReflectWithReference(name, plane, referencePoint);
      recv_ReflectWithReference();
    }

    public void send_ReflectWithReference(string name, ReferencePlane plane, Vector3D referencePoint)
    {
      oprot_.WriteMessageBegin(new TMessage("ReflectWithReference", TMessageType.Call, seqid_));
      ReflectWithReference_args args = new ReflectWithReference_args();
      args.Name = name;
      args.Plane = plane;
      args.ReferencePoint = referencePoint;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Its decoding is identical to recv_Reflect, including the sixth field ef.
    /// </summary>
    public void recv_ReflectWithReference()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ReflectWithReference_result result = new ReflectWithReference_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      if (result.__isset.ef) {
        throw result.Ef;
      }
      return;
    }

    /// <summary>
    /// Sends only the object name. The reply is checked against five exceptions, not six.
    /// </summary>
    public void ResetTransformation(string name)
    {
      send_ResetTransformation(name);
      recv_ResetTransformation();
    }

    public void send_ResetTransformation(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("ResetTransformation", TMessageType.Call, seqid_));
      ResetTransformation_args args = new ResetTransformation_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// No ef field is checked here, matching the five-exception set of Translate and Rotate.
    /// </summary>
    public void recv_ResetTransformation()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ResetTransformation_result result = new ResetTransformation_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      return;
    }

    /// <summary>
    /// Same one-name request shape as ResetTransformation, with the same five declared exceptions
    /// in the reply.
    /// </summary>
    public void ApplyTransformation(string name)
    {
      send_ApplyTransformation(name);
      recv_ApplyTransformation();
    }

    public void send_ApplyTransformation(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("ApplyTransformation", TMessageType.Call, seqid_));
      ApplyTransformation_args args = new ApplyTransformation_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Returns normally only when none of ea through ee is set in the ApplyTransformation reply.
    /// </summary>
    public void recv_ApplyTransformation()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ApplyTransformation_result result = new ApplyTransformation_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      if (result.__isset.ec) {
        throw result.Ec;
      }
      if (result.__isset.ed) {
        throw result.Ed;
      }
      if (result.__isset.ee) {
        throw result.Ee;
      }
      return;
    }

  }
  public partial class Processor : TProcessor {
    /// <summary>
    /// Holds the Processor's handler, typed as the same ISync interface that Client implements.
    /// </summary>
    private ISync iface_;
  }

}
