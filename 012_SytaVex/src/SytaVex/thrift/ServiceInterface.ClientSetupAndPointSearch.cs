/*
 * Wraps remote operations on projection parameters, coordinate systems, projector setup, drift
 * compensation and point search as blocking calls over the client's Thrift protocols. Each public
 * operation runs its send_ method and then its recv_ method. The send_ method packs the arguments
 * into an args struct and writes one Call message on oprot_, tagged with seqid_. The recv_ method
 * reads the next message from iprot_ and rethrows an Exception reply as a TApplicationException;
 * otherwise it reads the matching result struct. Operations with a return value hand back its
 * success field, while void ones only consume the reply.
 */
using System;
using System.Collections.Generic;

using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  public partial class ServiceInterface {
    public partial class Client : IDisposable, ServiceInterface.Iface, ServiceInterface.ISync {

    /// <summary>
    /// Reads the reply to setGlobalProjectionParameters. Like the other void recv_ methods, it
    /// returns normally whenever the reply is not an Exception message, because the result struct
    /// is read only to consume it and none of its fields are inspected.
    /// </summary>
    public void recv_setGlobalProjectionParameters()
    {
      // Whatever message comes next on iprot_ is taken as this call's reply, so this must run
      // right after the matching send_, with no other call's reply read in between.
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        // The error payload is read and the message is ended before throwing, so the whole reply
        // is consumed and the next call starts reading at a fresh message instead of partway
        // through this one.
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      // Reading into the result struct moves the stream past the reply body even though nothing
      // from it is returned.
      ServiceInterface.setGlobalProjectionParameters_result result = new ServiceInterface.setGlobalProjectionParameters_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }

    /// <summary>
    /// Blocks until the reply arrives; the projector string goes into the request unchanged, with
    /// no null or empty check here.
    /// </summary>
    public ProjectionParameters getProjectionParameters(string projector)
    {
      send_getProjectionParameters(projector);
      return recv_getProjectionParameters();
    }

    /// <summary>
    /// Writing the request is kept apart from reading the reply, so a caller can send without
    /// waiting; the public getProjectionParameters just runs both steps in order.
    /// </summary>
    public void send_getProjectionParameters(string projector)
    {
      // seqid_ is used as is; none of these methods change it, so consecutive calls made only
      // through them send the same value.
      oprot_.WriteMessageBegin(new TMessage("getProjectionParameters", TMessageType.Call, seqid_));
      ServiceInterface.getProjectionParameters_args args = new ServiceInterface.getProjectionParameters_args();
      args.Projector = projector;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Without the flush the request may stay in a buffered transport, and the following recv_
      // would wait for a reply to a message the server never got.
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Turns a reply without a set success field into a MissingResult exception instead of
    /// returning null, so callers get either a ProjectionParameters value or an exception.
    /// </summary>
    public ProjectionParameters recv_getProjectionParameters()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.getProjectionParameters_result result = new ServiceInterface.getProjectionParameters_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The flag is checked instead of Success itself so that an absent field is told apart from
      // one that merely holds a default value.
      if (result.__isset.success) {
        return result.Success;
      }
      // The message text names the operation, so a caller catching MissingResult can tell which
      // call came back empty.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getProjectionParameters failed: unknown result");
    }

    /// <summary>
    /// Same request shape as getProjectionParameters, a single projector string, so on the wire
    /// only the message name tells the two requests apart.
    /// </summary>
    public ProjectionParameters getProjectionDefaults(string projector)
    {
      send_getProjectionDefaults(projector);
      return recv_getProjectionDefaults();
    }

    public void send_getProjectionDefaults(string projector)
    {
      oprot_.WriteMessageBegin(new TMessage("getProjectionDefaults", TMessageType.Call, seqid_));
      ServiceInterface.getProjectionDefaults_args args = new ServiceInterface.getProjectionDefaults_args();
      args.Projector = projector;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public ProjectionParameters recv_getProjectionDefaults()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.getProjectionDefaults_result result = new ServiceInterface.getProjectionDefaults_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getProjectionDefaults failed: unknown result");
    }

    /// <summary>
    /// Sends the parameters and the projector in one message and gives the caller no value; success
    /// is known only from the absence of an exception.
    /// </summary>
    public void setProjectionParameters(ProjectionParameters parameters, string projector)
    {
      send_setProjectionParameters(parameters, projector);
      recv_setProjectionParameters();
    }

    /// <summary>
    /// Arguments are put into the args struct as given; no null check is made here before Write.
    /// </summary>
    public void send_setProjectionParameters(ProjectionParameters parameters, string projector)
    {
      oprot_.WriteMessageBegin(new TMessage("setProjectionParameters", TMessageType.Call, seqid_));
      ServiceInterface.setProjectionParameters_args args = new ServiceInterface.setProjectionParameters_args();
      args.Parameters = parameters;
      args.Projector = projector;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_setProjectionParameters()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.setProjectionParameters_result result = new ServiceInterface.setProjectionParameters_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }

    /// <summary>
    /// The positions, types and sizes go out as three separate lists; nothing here checks that
    /// their lengths agree, and they are written exactly as passed.
    /// </summary>
    public void projectMarkers(string projector, List<Vector2D> positions, List<MarkerType> types, List<int> sizes)
    {
      send_projectMarkers(projector, positions, types, sizes);
      recv_projectMarkers();
    }

    public void send_projectMarkers(string projector, List<Vector2D> positions, List<MarkerType> types, List<int> sizes)
    {
      oprot_.WriteMessageBegin(new TMessage("projectMarkers", TMessageType.Call, seqid_));
      ServiceInterface.projectMarkers_args args = new ServiceInterface.projectMarkers_args();
      args.Projector = projector;
      args.Positions = positions;
      args.Types = types;
      args.Sizes = sizes;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_projectMarkers()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.projectMarkers_result result = new ServiceInterface.projectMarkers_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }

    /// <summary>
    /// The whole CoordinateSystem object is sent. getCoordinateSystem, by contrast, sends just a
    /// name string and receives a full CoordinateSystem.
    /// </summary>
    public void setCoordinateSystem(CoordinateSystem coordinateSystem)
    {
      send_setCoordinateSystem(coordinateSystem);
      recv_setCoordinateSystem();
    }

    public void send_setCoordinateSystem(CoordinateSystem coordinateSystem)
    {
      oprot_.WriteMessageBegin(new TMessage("setCoordinateSystem", TMessageType.Call, seqid_));
      ServiceInterface.setCoordinateSystem_args args = new ServiceInterface.setCoordinateSystem_args();
      args.CoordinateSystem = coordinateSystem;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Failure is reported only through an Exception message; a reply of any other type counts as
    /// success once its body is read.
    /// </summary>
    public void recv_setCoordinateSystem()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.setCoordinateSystem_result result = new ServiceInterface.setCoordinateSystem_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }

    public CoordinateSystem getCoordinateSystem(string name)
    {
      send_getCoordinateSystem(name);
      return recv_getCoordinateSystem();
    }

    public void send_getCoordinateSystem(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("getCoordinateSystem", TMessageType.Call, seqid_));
      ServiceInterface.getCoordinateSystem_args args = new ServiceInterface.getCoordinateSystem_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public CoordinateSystem recv_getCoordinateSystem()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.getCoordinateSystem_result result = new ServiceInterface.getCoordinateSystem_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getCoordinateSystem failed: unknown result");
    }

    /// <summary>
    /// Takes the coordinate system as a name string rather than as the object passed to
    /// setCoordinateSystem, plus a dictionary of named 2D positions; the call itself returns
    /// nothing.
    /// </summary>
    public void calculateProjectorSetup(string coordinateSystem, string projector, Dictionary<string, Vector2D> positions)
    {
      send_calculateProjectorSetup(coordinateSystem, projector, positions);
      recv_calculateProjectorSetup();
    }

    /// <summary>
    /// The dictionary is written with whatever entries it holds; an empty one is sent as is, since
    /// this method checks no count.
    /// </summary>
    public void send_calculateProjectorSetup(string coordinateSystem, string projector, Dictionary<string, Vector2D> positions)
    {
      oprot_.WriteMessageBegin(new TMessage("calculateProjectorSetup", TMessageType.Call, seqid_));
      ServiceInterface.calculateProjectorSetup_args args = new ServiceInterface.calculateProjectorSetup_args();
      args.CoordinateSystem = coordinateSystem;
      args.Projector = projector;
      args.Positions = positions;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_calculateProjectorSetup()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.calculateProjectorSetup_result result = new ServiceInterface.calculateProjectorSetup_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }

    /// <summary>
    /// Mirrors setCoordinateSystem: the full DriftCompensation object goes out, while
    /// getDriftCompensation asks for one with only a name string.
    /// </summary>
    public void setDriftCompensation(DriftCompensation data)
    {
      send_setDriftCompensation(data);
      recv_setDriftCompensation();
    }

    public void send_setDriftCompensation(DriftCompensation data)
    {
      oprot_.WriteMessageBegin(new TMessage("setDriftCompensation", TMessageType.Call, seqid_));
      ServiceInterface.setDriftCompensation_args args = new ServiceInterface.setDriftCompensation_args();
      args.Data = data;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// As with the other void receives, any server-side failure has to arrive as an Exception
    /// message to surface here; otherwise the call returns quietly.
    /// </summary>
    public void recv_setDriftCompensation()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.setDriftCompensation_result result = new ServiceInterface.setDriftCompensation_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }

    public DriftCompensation getDriftCompensation(string name)
    {
      send_getDriftCompensation(name);
      return recv_getDriftCompensation();
    }

    public void send_getDriftCompensation(string name)
    {
      oprot_.WriteMessageBegin(new TMessage("getDriftCompensation", TMessageType.Call, seqid_));
      ServiceInterface.getDriftCompensation_args args = new ServiceInterface.getDriftCompensation_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public DriftCompensation recv_getDriftCompensation()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.getDriftCompensation_result result = new ServiceInterface.getDriftCompensation_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getDriftCompensation failed: unknown result");
    }

    /// <summary>
    /// Returns nothing; among these calls, the only one that returns a DriftCompensation is
    /// getDriftCompensation, which also takes a name string.
    /// </summary>
    public void calculateDriftCompensation(string name, Dictionary<string, Vector2D> positions)
    {
      send_calculateDriftCompensation(name, positions);
      recv_calculateDriftCompensation();
    }

    public void send_calculateDriftCompensation(string name, Dictionary<string, Vector2D> positions)
    {
      oprot_.WriteMessageBegin(new TMessage("calculateDriftCompensation", TMessageType.Call, seqid_));
      ServiceInterface.calculateDriftCompensation_args args = new ServiceInterface.calculateDriftCompensation_args();
      args.Name = name;
      args.Positions = positions;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_calculateDriftCompensation()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.calculateDriftCompensation_result result = new ServiceInterface.calculateDriftCompensation_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }

    /// <summary>
    /// Neither this call nor getPointSearchParameters takes a projector string, whereas
    /// startPointSearch carries its own PointSearchParameters as options next to a projector.
    /// </summary>
    public void setPointSearchParameters(PointSearchParameters parameters)
    {
      send_setPointSearchParameters(parameters);
      recv_setPointSearchParameters();
    }

    public void send_setPointSearchParameters(PointSearchParameters parameters)
    {
      oprot_.WriteMessageBegin(new TMessage("setPointSearchParameters", TMessageType.Call, seqid_));
      ServiceInterface.setPointSearchParameters_args args = new ServiceInterface.setPointSearchParameters_args();
      args.Parameters = parameters;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_setPointSearchParameters()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.setPointSearchParameters_result result = new ServiceInterface.setPointSearchParameters_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }

    public PointSearchParameters getPointSearchParameters()
    {
      send_getPointSearchParameters();
      return recv_getPointSearchParameters();
    }

    public void send_getPointSearchParameters()
    {
      oprot_.WriteMessageBegin(new TMessage("getPointSearchParameters", TMessageType.Call, seqid_));
      ServiceInterface.getPointSearchParameters_args args = new ServiceInterface.getPointSearchParameters_args();
      // The args struct is written even with no fields set, so the request still carries an
      // argument body after the message header.
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public PointSearchParameters recv_getPointSearchParameters()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.getPointSearchParameters_result result = new ServiceInterface.getPointSearchParameters_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getPointSearchParameters failed: unknown result");
    }

    /// <summary>
    /// Returns as soon as the reply is read and yields nothing; the only call here that returns a
    /// PointSearchResult is getPointSearchResult, which takes just the projector string.
    /// </summary>
    public void startPointSearch(string projector, Vector2D position, PointSearchParameters options)
    {
      send_startPointSearch(projector, position, options);
      recv_startPointSearch();
    }

    public void send_startPointSearch(string projector, Vector2D position, PointSearchParameters options)
    {
      oprot_.WriteMessageBegin(new TMessage("startPointSearch", TMessageType.Call, seqid_));
      ServiceInterface.startPointSearch_args args = new ServiceInterface.startPointSearch_args();
      args.Projector = projector;
      args.Position = position;
      args.Options = options;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// A normal reply means only that the request got an answer; nothing from the result struct
    /// reaches the caller.
    /// </summary>
    public void recv_startPointSearch()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.startPointSearch_result result = new ServiceInterface.startPointSearch_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
    }

    public PointSearchResult getPointSearchResult(string projector)
    {
      send_getPointSearchResult(projector);
      return recv_getPointSearchResult();
    }

    public void send_getPointSearchResult(string projector)
    {
      oprot_.WriteMessageBegin(new TMessage("getPointSearchResult", TMessageType.Call, seqid_));
      ServiceInterface.getPointSearchResult_args args = new ServiceInterface.getPointSearchResult_args();
      args.Projector = projector;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    /// <summary>
    /// Has the same three outcomes as the other value-returning receives: a server exception is
    /// rethrown, a set success field is returned, or MissingResult is thrown when neither arrives.
    /// </summary>
    public PointSearchResult recv_getPointSearchResult()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ServiceInterface.getPointSearchResult_result result = new ServiceInterface.getPointSearchResult_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.success) {
        return result.Success;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getPointSearchResult failed: unknown result");
    }

    }
  }
}
