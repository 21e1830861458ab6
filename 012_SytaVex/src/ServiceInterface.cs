/*
 * Synchronous remote-call client built on Apache Thrift: each public operation writes a request to
 * the output protocol and then blocks while it reads the matching reply from the input protocol.
 * Every operation is split into send_X, which writes a Call message header carrying seqid_, the
 * argument struct and a flush, and recv_X, which reads the reply back. A reply of type Exception
 * is rethrown as a TApplicationException. Otherwise the result struct's set flags decide the
 * outcome: a returned value, a declared exception, or a MissingResult error. Replies are read one
 * after another from a single stream, so each send must be followed by its own recv, in the same
 * order. Dispose releases both protocols.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


public partial class ServiceInterface {

  public partial class Client : IDisposable, ServiceInterface.Iface, ServiceInterface.ISync {
    /// <summary>
    /// Uses one protocol object for both directions by passing the same instance as both input and
    /// output to the two-argument constructor.
    /// </summary>
    public Client(TProtocol prot) : this(prot, prot)
    {
    }

    /// <summary>
    /// Stores the reading and writing protocols exactly as given, with no null check; they may be
    /// different objects, for example over separate transports.
    /// </summary>
    public Client(TProtocol iprot, TProtocol oprot) {
      iprot_ = iprot;
      oprot_ = oprot;
    }

    protected TProtocol iprot_;
    protected TProtocol oprot_;
    /// <summary>
    /// Sequence id written into the header of every request this client sends.
    /// </summary>
    protected int seqid_;

    /// <summary>
    /// Returns the protocol that replies are read from, as given to the constructor.
    /// </summary>
    public TProtocol InputProtocol
    {
      get { return iprot_; }
    }
    /// <summary>
    /// Returns the protocol that requests are written to, as given to the constructor.
    /// </summary>
    public TProtocol OutputProtocol
    {
      get { return oprot_; }
    }


    #region " IDisposable Support "
    /// <summary>
    /// Records that disposal has run, so later calls to Dispose do not dispose the protocols a
    /// second time.
    /// </summary>
    private bool _IsDisposed;

    // IDisposable
    protected virtual void Dispose(bool disposing)
    {
      if (!_IsDisposed)
      {
        // Protocols are released only when disposing is true, which is what Dispose() passes; with
        // false, only the flag below is set.
        if (disposing)
        {
          // The constructor accepts null protocols, so each protocol is checked before it is cast
          // to IDisposable and disposed.
          if (iprot_ != null)
          {
            ((IDisposable)iprot_).Dispose();
          }
          if (oprot_ != null)
          {
            ((IDisposable)oprot_).Dispose();
          }
        }
      }
      // Set outside both ifs, so a call with disposing false also marks the object disposed, and a
      // later Dispose(true) then skips the protocols.
      _IsDisposed = true;
    }

    /// <summary>
    /// Public entry point; passing true makes the first call dispose both protocols.
    /// </summary>
    public void Dispose()
    {
      // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
      Dispose(true);
    }
    #endregion



    /// <summary>
    /// Blocking call that returns the server's ProjectorInfo_t, or throws if the reply carries an
    /// application exception or no result.
    /// </summary>
    public ProjectorInfo_t getProjectorInfo(string identification)
    {
      send_getProjectorInfo(identification);
      return recv_getProjectorInfo();
    }

    public void send_getProjectorInfo(string identification)
    {
      // Header of the outgoing request: the method name, the Call type and the current seqid_,
      // followed by the argument struct.
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 63644), TMessageType.Call, seqid_));
      var args = new getProjectorInfo_args();
      args.Identification = identification;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      // Pushes the buffered request out to the peer; without the flush, a buffered transport could
      // keep the bytes and the following recv would wait for a reply to a request never sent.
      oprot_.Transport.Flush();
    }

    public ProjectorInfo_t recv_getProjectorInfo()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      // A server-side failure arrives as an Exception message; its body is read as a
      // TApplicationException and the message end is consumed before throwing, so the input stream
      // stays aligned for the next reply.
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      getProjectorInfo_result result = new getProjectorInfo_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // The set flag, not the value, shows whether the server filled in a result; a reply without
      // it falls through to the MissingResult exception below.
      if (result.__isset.success) {
        return result.Success;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, e.jj("", 61627));
    }

    /// <summary>
    /// Void operation: returns normally unless the reply carries an application exception or one of
    /// four declared exceptions.
    /// </summary>
    public void ReadConfig(string filename)
    {
      send_ReadConfig(filename);
      recv_ReadConfig();
    }

    public void send_ReadConfig(string filename)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 59185), TMessageType.Call, seqid_));
      var args = new ReadConfig_args();
      args.Filename = filename;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_ReadConfig()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ReadConfig_result result = new ReadConfig_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Declared exceptions are tested in the fixed order ea, eb, ec, ed, so if several were set
      // the first one in that order is thrown; with none set the call counts as a success.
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
    /// Void operation whose reply can carry three declared exceptions, checked in the order ea, eb,
    /// ec.
    /// </summary>
    public void WriteConfig(string filename)
    {
      send_WriteConfig(filename);
      recv_WriteConfig();
    }

    public void send_WriteConfig(string filename)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 63162), TMessageType.Call, seqid_));
      var args = new WriteConfig_args();
      args.Filename = filename;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_WriteConfig()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      WriteConfig_result result = new WriteConfig_result();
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
    /// Takes no parameters, yet send_ResetConfig still writes an empty argument struct, so the
    /// request body keeps the shape the reader expects.
    /// </summary>
    public void ResetConfig()
    {
      send_ResetConfig();
      recv_ResetConfig();
    }

    public void send_ResetConfig()
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 57477), TMessageType.Call, seqid_));
      var args = new ResetConfig_args();
      // Writes the empty struct so the message has a body between its begin and end markers.
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_ResetConfig()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      ResetConfig_result result = new ResetConfig_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      return;
    }

    /// <summary>
    /// Sends the level and the text unchanged; a reply can raise two declared exceptions, ea before
    /// eb.
    /// </summary>
    public void LogMessage(LogLevels level, string Message)
    {
      send_LogMessage(level, Message);
      recv_LogMessage();
    }

    public void send_LogMessage(LogLevels level, string Message)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 57953), TMessageType.Call, seqid_));
      var args = new LogMessage_args();
      args.Level = level;
      args.Message = Message;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_LogMessage()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      LogMessage_result result = new LogMessage_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      return;
    }

    /// <summary>
    /// numMessages and levelMask are passed through without any local range or null check, so any
    /// limits on them are enforced on the server side.
    /// </summary>
    public List<LogEntry> GetLogMessages(short numMessages, int levelMask)
    {
      send_GetLogMessages(numMessages, levelMask);
      return recv_GetLogMessages();
    }

    public void send_GetLogMessages(short numMessages, int levelMask)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 60567), TMessageType.Call, seqid_));
      var args = new GetLogMessages_args();
      args.NumMessages = numMessages;
      args.LevelMask = levelMask;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<LogEntry> recv_GetLogMessages()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetLogMessages_result result = new GetLogMessages_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Success is checked before the exception fields, so a reply that sets both returns the list
      // and the exceptions are ignored.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      // Reached only when neither the result nor any declared exception was set, for example when
      // the reply struct arrives with no fields.
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, e.jj("", 62318));
    }

    /// <summary>
    /// Same reply handling as GetLogMessages; the long timeStamp and the levelMask are sent as
    /// given.
    /// </summary>
    public List<LogEntry> GetLogMessagesSince(long timeStamp, int levelMask)
    {
      send_GetLogMessagesSince(timeStamp, levelMask);
      return recv_GetLogMessagesSince();
    }

    public void send_GetLogMessagesSince(long timeStamp, int levelMask)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 61471), TMessageType.Call, seqid_));
      var args = new GetLogMessagesSince_args();
      args.TimeStamp = timeStamp;
      args.LevelMask = levelMask;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<LogEntry> recv_GetLogMessagesSince()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetLogMessagesSince_result result = new GetLogMessagesSince_result();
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, e.jj("", 62296));
    }

    /// <summary>
    /// Returns a long; because a long defaults to 0, only the success flag tells a real 0 from an
    /// absent result.
    /// </summary>
    public long GetTimeStamp()
    {
      send_GetTimeStamp();
      return recv_GetTimeStamp();
    }

    public void send_GetTimeStamp()
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 61142), TMessageType.Call, seqid_));
      var args = new GetTimeStamp_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public long recv_GetTimeStamp()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetTimeStamp_result result = new GetTimeStamp_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Without this flag check, a missing result would be returned as 0 instead of raising
      // MissingResult.
      if (result.__isset.success) {
        return result.Success;
      }
      if (result.__isset.ea) {
        throw result.Ea;
      }
      if (result.__isset.eb) {
        throw result.Eb;
      }
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, e.jj("", 58419));
    }

    /// <summary>
    /// Returns the server's list of names; an empty list set as the result is a valid answer and is
    /// different from a missing result.
    /// </summary>
    public List<string> GetCoordinatesystemList()
    {
      send_GetCoordinatesystemList();
      return recv_GetCoordinatesystemList();
    }

    public void send_GetCoordinatesystemList()
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 62563), TMessageType.Call, seqid_));
      var args = new GetCoordinatesystemList_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<string> recv_GetCoordinatesystemList()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetCoordinatesystemList_result result = new GetCoordinatesystemList_result();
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, e.jj("", 58893));
    }

    /// <summary>
    /// Both names are sent unchanged; a reply can carry three declared exceptions, checked ea, eb,
    /// ec.
    /// </summary>
    public void RenameCoordinatesystem(string oldname, string newname)
    {
      send_RenameCoordinatesystem(oldname, newname);
      recv_RenameCoordinatesystem();
    }

    public void send_RenameCoordinatesystem(string oldname, string newname)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 59590), TMessageType.Call, seqid_));
      var args = new RenameCoordinatesystem_args();
      args.Oldname = oldname;
      args.Newname = newname;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_RenameCoordinatesystem()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      RenameCoordinatesystem_result result = new RenameCoordinatesystem_result();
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
    /// The branch name and the element type are sent together; a reply can carry a list or one of
    /// three declared exceptions.
    /// </summary>
    public List<GeoTreeElemId> GetGeoTreeIds(string branchName, GeoTreeElemTypes typeOfElement)
    {
      send_GetGeoTreeIds(branchName, typeOfElement);
      return recv_GetGeoTreeIds();
    }

    public void send_GetGeoTreeIds(string branchName, GeoTreeElemTypes typeOfElement)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 59844), TMessageType.Call, seqid_));
      var args = new GetGeoTreeIds_args();
      args.BranchName = branchName;
      args.TypeOfElement = typeOfElement;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public List<GeoTreeElemId> recv_GetGeoTreeIds()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetGeoTreeIds_result result = new GetGeoTreeIds_result();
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, e.jj("", 63549));
    }

    /// <summary>
    /// Void removal call whose reply can carry four declared exceptions; the first one set, in the
    /// order ea to ed, is thrown.
    /// </summary>
    public void RemoveGeoTreeElem(string name)
    {
      send_RemoveGeoTreeElem(name);
      recv_RemoveGeoTreeElem();
    }

    public void send_RemoveGeoTreeElem(string name)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 63108), TMessageType.Call, seqid_));
      var args = new RemoveGeoTreeElem_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_RemoveGeoTreeElem()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      RemoveGeoTreeElem_result result = new RemoveGeoTreeElem_result();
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
    /// Returns a bool; false counts as an answer only when the success flag is set, otherwise
    /// MissingResult is thrown.
    /// </summary>
    public bool GeoTreeElemExist(string name)
    {
      send_GeoTreeElemExist(name);
      return recv_GeoTreeElemExist();
    }

    public void send_GeoTreeElemExist(string name)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 62470), TMessageType.Call, seqid_));
      var args = new GeoTreeElemExist_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public bool recv_GeoTreeElemExist()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GeoTreeElemExist_result result = new GeoTreeElemExist_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // A set result is returned before any exception field is looked at.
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, e.jj("", 63230));
    }

    /// <summary>
    /// Both paths are sent unchanged; this reply can carry five declared exceptions, ea through ee,
    /// tested in that order.
    /// </summary>
    public void RenameGeoTreeElem(string oldPath, string newPath)
    {
      send_RenameGeoTreeElem(oldPath, newPath);
      recv_RenameGeoTreeElem();
    }

    public void send_RenameGeoTreeElem(string oldPath, string newPath)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 63437), TMessageType.Call, seqid_));
      var args = new RenameGeoTreeElem_args();
      args.OldPath = oldPath;
      args.NewPath = newPath;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_RenameGeoTreeElem()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      RenameGeoTreeElem_result result = new RenameGeoTreeElem_result();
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
    /// Fetches one element by name; the result is checked before five possible declared exceptions.
    /// </summary>
    public GeoTreeElement GetGeoTreeElement(string name)
    {
      send_GetGeoTreeElement(name);
      return recv_GetGeoTreeElement();
    }

    public void send_GetGeoTreeElement(string name)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 60963), TMessageType.Call, seqid_));
      var args = new GetGeoTreeElement_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public GeoTreeElement recv_GetGeoTreeElement()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      GetGeoTreeElement_result result = new GetGeoTreeElement_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // With no result and no declared exception set, the call ends in the MissingResult exception
      // below.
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
      throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, e.jj("", 59764));
    }

    /// <summary>
    /// The element is written by the argument struct's own Write inside send_UpdateGeoTreeElement;
    /// the reply has no value and only five possible declared exceptions.
    /// </summary>
    public void UpdateGeoTreeElement(GeoTreeElement el)
    {
      send_UpdateGeoTreeElement(el);
      recv_UpdateGeoTreeElement();
    }

    public void send_UpdateGeoTreeElement(GeoTreeElement el)
    {
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 59821), TMessageType.Call, seqid_));
      var args = new UpdateGeoTreeElement_args();
      // The element is assigned as given, with no local null check before it is written.
      args.El = el;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }

    public void recv_UpdateGeoTreeElement()
    {
      TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == TMessageType.Exception) {
        TApplicationException x = TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      UpdateGeoTreeElement_result result = new UpdateGeoTreeElement_result();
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
    /// Fetches a projection element by name through the same send-then-receive pairing as the other
    /// calls.
    /// </summary>
    public ProjectionElement GetProjectionElement(string name)
    {
      send_GetProjectionElement(name);
      return recv_GetProjectionElement();
    }

    public void send_GetProjectionElement(string name)
    {
      // Writes the Call header with the current seqid_ before the argument struct, following the
      // same layout as every other request.
      oprot_.WriteMessageBegin(new TMessage(e.jj("", 58911), TMessageType.Call, seqid_));
      var args = new GetProjectionElement_args();
      args.Name = name;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      oprot_.Transport.Flush();
    }
  }
}
