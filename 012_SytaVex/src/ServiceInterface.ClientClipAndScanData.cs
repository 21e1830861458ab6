/*
 * Synchronous Thrift client calls for reading and writing clip groups, clip rects, clip planes,
 * reference objects, drift compensation objects, scan data, point clouds and triangle meshes, plus
 * one call that returns a string from a reference object. Each operation has three parts: send_X
 * writes a Call message named X, tagged with seqid_, to oprot_ and flushes it. recv_X reads the
 * reply from iprot_ and returns its success value or throws. The public X method runs send_X and
 * then recv_X. Replies are matched to requests only by order, because recv_X checks neither the
 * message name nor its sequence id, so each recv must follow its own send on the same connection,
 * with one call in flight.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

public partial class ServiceInterface {

  public partial class Client : IDisposable, Iface, ISync {

    /// <summary>
    /// Reads the reply to a GetClipGroup call from iprot_. A Thrift exception message becomes a
    /// thrown TApplicationException. Otherwise the call returns Success or throws the first
    /// declared exception field that is set, checking ea through ee in that order.
    /// </summary>
    public ClipGroup recv_GetClipGroup() {
      // Blocks until the reply header arrives. Only its Type is used; the name and sequence id in
      // msg are ignored.
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        // An Exception-type message carries a TApplicationException body instead of a result
        // struct. It is read off the stream here so the protocol stays in step.
        var x = TApplicationException.Read(iprot_);
        // The message is closed before throwing, so the next reply read from iprot_ starts at a
        // message boundary rather than inside this one.
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new GetClipGroup_result();
      // The generated result struct reads whichever of its fields the server wrote and marks each
      // one in __isset.
      result.Read(iprot_);
      // The message is ended before any field is inspected, so the stream is already consistent
      // whether this method returns or throws.
      iprot_.ReadMessageEnd();
      // Success is checked first. If it is set, any exception fields that are also set are
      // ignored.
      if (result.__isset.success) {
        return result.Success;
      }
      // Only the first set exception is thrown, in the fixed order ea, eb, ec, ed, ee. For
      // example, if eb and ed are both set, only Eb is raised.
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
      // Reached when the reply set neither success nor any of the five exceptions. The result is
      // then reported as MissingResult instead of returning a default ClipGroup.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetClipGroup failed: unknown result");
    }

    /// <summary>
    /// A blocking round trip: the group is written and flushed, then the method waits for the
    /// acknowledgement. Any server-side error arrives as an exception from recv_SetClipGroup.
    /// </summary>
    public void SetClipGroup(ClipGroup group) {
      send_SetClipGroup(group);
      recv_SetClipGroup();
    }

    /// <summary>
    /// seqid_ is only read here and not changed, so the request carries whatever value the client
    /// currently holds.
    /// </summary>
    public void send_SetClipGroup(ClipGroup group) {
      oprot_.WriteMessageBegin(new TMessage("SetClipGroup", TMessageType.Call, seqid_));
      var args = new SetClipGroup_args();
      args.Group = group;
      // The args struct serialises the group as the single call argument between the message begin
      // and end markers.
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // The flush pushes a buffered request onto the wire. Without it, recv_SetClipGroup could
      // block on a reply to a request the server never received.
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Setter replies have no success field. The method returns normally unless one of the four
    /// declared exceptions ea through ed is set. Unlike the getters, it has no ee check and no
    /// MissingResult case.
    /// </summary>
    public void recv_SetClipGroup() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new SetClipGroup_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The checks run in order ea, eb, ec, ed, and the first set field wins.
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
      // An empty result struct means the set completed.
      return;
    }

    /// <summary>
    /// Fetches the clip rect for the given name. The name is passed to the server unchanged, with
    /// no client-side validation.
    /// </summary>
    public ClipRect GetClipRect(string name) {
      send_GetClipRect(name);
      return recv_GetClipRect();
    }

    public void send_GetClipRect(string name) {
      // The method name string must match the server's dispatch name for the call to be routed.
      oprot_.WriteMessageBegin(new TMessage("GetClipRect", TMessageType.Call, seqid_));
      var args = new GetClipRect_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Same reply handling as recv_GetClipGroup: an exception message first, then success, then ea
    /// through ee, then MissingResult.
    /// </summary>
    public ClipRect recv_GetClipRect() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new GetClipRect_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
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
      // A reply with no field set is an error here, so a caller never receives an unset ClipRect.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetClipRect failed: unknown result");
    }

    /// <summary>
    /// Sends the rect and waits for an empty acknowledgement or one of the four declared
    /// exceptions.
    /// </summary>
    public void SetClipRect(ClipRect rect) {
      send_SetClipRect(rect);
      recv_SetClipRect();
    }

    public void send_SetClipRect(ClipRect rect) {
      oprot_.WriteMessageBegin(new TMessage("SetClipRect", TMessageType.Call, seqid_));
      var args = new SetClipRect_args();
      args.Rect = rect;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Checks only ea through ed, like the other setters.
    /// </summary>
    public void recv_SetClipRect() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new SetClipRect_result();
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
      return;
    }

    /// <summary>
    /// Looks up a reference object by name through one blocking send-and-receive round trip.
    /// </summary>
    public Referenceobject GetReferenceobject(string name) {
      send_GetReferenceobject(name);
      return recv_GetReferenceobject();
    }

    public void send_GetReferenceobject(string name) {
      oprot_.WriteMessageBegin(new TMessage("GetReferenceobject", TMessageType.Call, seqid_));
      var args = new GetReferenceobject_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Exceptions take precedence over nothing but each other. A set success field returns at once,
    /// even if an exception field was also read.
    /// </summary>
    public Referenceobject recv_GetReferenceobject() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new GetReferenceobject_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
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
      // The MissingResult message names the operation, which identifies the failing call when
      // several are made in sequence.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetReferenceobject failed: unknown result");
    }

    /// <summary>
    /// Writes the whole reference object as the single call argument and waits for the server's
    /// reply.
    /// </summary>
    public void SetReferenceobject(Referenceobject refObject) {
      send_SetReferenceobject(refObject);
      recv_SetReferenceobject();
    }

    /// <summary>
    /// The argument field is RefObject, whereas the getters use Name. Each args struct has its own
    /// field set.
    /// </summary>
    public void send_SetReferenceobject(Referenceobject refObject) {
      oprot_.WriteMessageBegin(new TMessage("SetReferenceobject", TMessageType.Call, seqid_));
      var args = new SetReferenceobject_args();
      args.RefObject = refObject;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Normal return means none of ea through ed came back set.
    /// </summary>
    public void recv_SetReferenceobject() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new SetReferenceobject_result();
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
      return;
    }

    /// <summary>
    /// Gets the drift compensation object for a name. Like every getter here, it either returns a
    /// value or throws.
    /// </summary>
    public DriftCompensationObject GetDriftCompensationObject(string name) {
      send_GetDriftCompensationObject(name);
      return recv_GetDriftCompensationObject();
    }

    /// <summary>
    /// The request is complete once Flush returns, but no reply has been read yet. The matching
    /// recv call must come next on this client.
    /// </summary>
    public void send_GetDriftCompensationObject(string name) {
      oprot_.WriteMessageBegin(new TMessage("GetDriftCompensationObject", TMessageType.Call, seqid_));
      var args = new GetDriftCompensationObject_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Applies the shared reply order: an application exception, then success, then ea through ee,
    /// then MissingResult.
    /// </summary>
    public DriftCompensationObject recv_GetDriftCompensationObject() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new GetDriftCompensationObject_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetDriftCompensationObject failed: unknown result");
    }

    /// <summary>
    /// The object is sent as DcObject, and the call blocks until the server acknowledges or raises
    /// an error.
    /// </summary>
    public void SetDriftCompensationObject(DriftCompensationObject dcObject) {
      send_SetDriftCompensationObject(dcObject);
      recv_SetDriftCompensationObject();
    }

    /// <summary>
    /// Writes the message header, args, end marker and flush in that order. The protocol requires
    /// begin and end to bracket the args.
    /// </summary>
    public void send_SetDriftCompensationObject(DriftCompensationObject dcObject) {
      oprot_.WriteMessageBegin(new TMessage("SetDriftCompensationObject", TMessageType.Call, seqid_));
      var args = new SetDriftCompensationObject_args();
      args.DcObject = dcObject;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Checks only ea through ed. A reply carrying ee would not be checked here and would return
    /// normally.
    /// </summary>
    public void recv_SetDriftCompensationObject() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new SetDriftCompensationObject_result();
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
      return;
    }

    /// <summary>
    /// Unlike the other getters, this returns a string built on the server. It takes both the
    /// reference object name and the showTracePoints flag.
    /// </summary>
    public string CreatePolylinesFromRefObject(string name, bool showTracePoints) {
      send_CreatePolylinesFromRefObject(name, showTracePoints);
      return recv_CreatePolylinesFromRefObject();
    }

    /// <summary>
    /// Both arguments travel in one args struct, so the server receives them together in a single
    /// message.
    /// </summary>
    public void send_CreatePolylinesFromRefObject(string name, bool showTracePoints) {
      oprot_.WriteMessageBegin(new TMessage("CreatePolylinesFromRefObject", TMessageType.Call, seqid_));
      var args = new CreatePolylinesFromRefObject_args();
      args.Name = name;
      args.ShowTracePoints = showTracePoints;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// The string result follows the same precedence as the struct getters: success first, then ea
    /// through ee.
    /// </summary>
    public string recv_CreatePolylinesFromRefObject() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new CreatePolylinesFromRefObject_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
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
      // A reply with neither a string nor an exception raises MissingResult, so an unset result is
      // never returned to the caller.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "CreatePolylinesFromRefObject failed: unknown result");
    }

    /// <summary>
    /// Fetches a clip plane by name with the usual blocking send and receive.
    /// </summary>
    public ClipPlane GetClipPlane(string name) {
      send_GetClipPlane(name);
      return recv_GetClipPlane();
    }

    public void send_GetClipPlane(string name) {
      oprot_.WriteMessageBegin(new TMessage("GetClipPlane", TMessageType.Call, seqid_));
      var args = new GetClipPlane_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// The reply is read from iprot_, and oprot_ is not touched, so input and output protocols are
    /// used one direction each.
    /// </summary>
    public ClipPlane recv_GetClipPlane() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new GetClipPlane_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetClipPlane failed: unknown result");
    }

    /// <summary>
    /// Sends a clip plane and returns only after the server's reply has been read.
    /// </summary>
    public void SetClipPlane(ClipPlane clipPlane) {
      send_SetClipPlane(clipPlane);
      recv_SetClipPlane();
    }

    public void send_SetClipPlane(ClipPlane clipPlane) {
      oprot_.WriteMessageBegin(new TMessage("SetClipPlane", TMessageType.Call, seqid_));
      var args = new SetClipPlane_args();
      args.ClipPlane = clipPlane;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Four exception checks follow, then a plain return.
    /// </summary>
    public void recv_SetClipPlane() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new SetClipPlane_result();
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
      return;
    }

    /// <summary>
    /// startIdx is forwarded with the name unchanged. The client does no range check, so negative
    /// or out-of-range values are left to the server.
    /// </summary>
    public ScanData GetScanData(string name, int startIdx) {
      send_GetScanData(name, startIdx);
      return recv_GetScanData();
    }

    /// <summary>
    /// Both name and StartIdx are written into the args struct before the message end marker.
    /// </summary>
    public void send_GetScanData(string name, int startIdx) {
      oprot_.WriteMessageBegin(new TMessage("GetScanData", TMessageType.Call, seqid_));
      var args = new GetScanData_args();
      args.Name = name;
      args.StartIdx = startIdx;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// The returned ScanData is whatever the server placed in Success for this startIdx. Errors
    /// surface as ea through ee or MissingResult.
    /// </summary>
    public ScanData recv_GetScanData() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new GetScanData_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetScanData failed: unknown result");
    }

    /// <summary>
    /// Uploads scan data in one message, with no splitting on the client side, and waits for the
    /// acknowledgement.
    /// </summary>
    public void SetScanData(ScanData scanData) {
      send_SetScanData(scanData);
      recv_SetScanData();
    }

    public void send_SetScanData(ScanData scanData) {
      oprot_.WriteMessageBegin(new TMessage("SetScanData", TMessageType.Call, seqid_));
      var args = new SetScanData_args();
      args.ScanData = scanData;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Returns normally when none of ea through ed is set in the reply.
    /// </summary>
    public void recv_SetScanData() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new SetScanData_result();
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
      return;
    }

    /// <summary>
    /// Point clouds are fetched by name only, with no start index, unlike scan data and triangle
    /// meshes.
    /// </summary>
    public PointCloud GetPointCloud(string name) {
      send_GetPointCloud(name);
      return recv_GetPointCloud();
    }

    public void send_GetPointCloud(string name) {
      oprot_.WriteMessageBegin(new TMessage("GetPointCloud", TMessageType.Call, seqid_));
      var args = new GetPointCloud_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Same decoding as the other getters. The first set field among success and ea through ee
    /// decides the outcome.
    /// </summary>
    public PointCloud recv_GetPointCloud() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new GetPointCloud_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetPointCloud failed: unknown result");
    }

    /// <summary>
    /// Sends the point cloud as the Pointcloud argument and blocks until the reply is read.
    /// </summary>
    public void SetPointCloud(PointCloud pointcloud) {
      send_SetPointCloud(pointcloud);
      recv_SetPointCloud();
    }

    public void send_SetPointCloud(PointCloud pointcloud) {
      oprot_.WriteMessageBegin(new TMessage("SetPointCloud", TMessageType.Call, seqid_));
      var args = new SetPointCloud_args();
      args.Pointcloud = pointcloud;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Four exception checks. Any other reply content counts as success.
    /// </summary>
    public void recv_SetPointCloud() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new SetPointCloud_result();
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
      return;
    }

    /// <summary>
    /// Like GetScanData, this passes a start index with the name. The value goes to the server
    /// unchanged, with no client-side check.
    /// </summary>
    public TriangleMesh GetTriangleMesh(string name, int startIdx) {
      send_GetTriangleMesh(name, startIdx);
      return recv_GetTriangleMesh();
    }

    /// <summary>
    /// The name and StartIdx fields are set before Write, so both are serialised in one call
    /// message.
    /// </summary>
    public void send_GetTriangleMesh(string name, int startIdx) {
      oprot_.WriteMessageBegin(new TMessage("GetTriangleMesh", TMessageType.Call, seqid_));
      var args = new GetTriangleMesh_args();
      args.Name = name;
      args.StartIdx = startIdx;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// The reply is decoded with the shared precedence: an exception message, then success, then ea
    /// through ee, then MissingResult.
    /// </summary>
    public TriangleMesh recv_GetTriangleMesh() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new GetTriangleMesh_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetTriangleMesh failed: unknown result");
    }

    /// <summary>
    /// Writes the triangle mesh and waits for the server to acknowledge it or raise one of four
    /// exceptions.
    /// </summary>
    public void SetTriangleMesh(TriangleMesh triangleMesh) {
      send_SetTriangleMesh(triangleMesh);
      recv_SetTriangleMesh();
    }

    /// <summary>
    /// The flush at the end of this method is what sends the request, so recv_SetTriangleMesh must
    /// be called only after it.
    /// </summary>
    public void send_SetTriangleMesh(TriangleMesh triangleMesh) {
      oprot_.WriteMessageBegin(new TMessage("SetTriangleMesh", TMessageType.Call, seqid_));
      var args = new SetTriangleMesh_args();
      args.TriangleMesh = triangleMesh;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Like every setter here, this checks ea through ed only and returns normally otherwise.
    /// </summary>
    public void recv_SetTriangleMesh() {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == global::Thrift.Protocol.TMessageType.Exception) {
        var x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new SetTriangleMesh_result();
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
      return;
    }

  }

}
