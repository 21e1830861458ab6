/*
 * Synchronous remote-call client built on the Thrift protocol classes. Each public operation
 * writes one request message to the output protocol, flushes the transport, then blocks until it
 * reads the reply from the input protocol. The send_ half packs the caller's arguments into the
 * matching _args struct. The recv_ half decodes the matching _result struct and either returns its
 * success value or throws whichever declared exception field the server set. Because the two
 * protocol fields and the sequence id are shared by every call, each send_ must be followed by its
 * own recv_ before the next request goes out. Disposing the client disposes both protocols at most
 * once.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
	public partial class ServiceInterface
	{
		public partial class Client : IDisposable, global::sytavex.thrift.ServiceInterface.Iface, global::sytavex.thrift.ServiceInterface.ISync
		{
			/// <summary>
			/// Returns the protocol every recv_ method reads replies from. With the single-argument
			/// constructor this is the same object as OutputProtocol.
			/// </summary>
			public TProtocol InputProtocol
			{
				get { return iprot_; }
			}
			public TProtocol OutputProtocol
			{
				get { return oprot_; }
			}
			/// <summary>
			/// Reply side, read by each recv_ method. The constructors store the caller's instance
			/// here, so the client and the caller hold the same object.
			/// </summary>
			protected TProtocol iprot_;
			protected TProtocol oprot_;
			/// <summary>
			/// Sequence id stamped into the header of each outgoing message. The recv_ methods read
			/// the reply header without comparing its id or name against it, so a reply is matched
			/// to its request only by order on the stream.
			/// </summary>
			protected int seqid_;
			/// <summary>
			/// Dispose flag. Once true, later Dispose calls skip disposing the protocols again.
			/// </summary>
			private bool cp = false;

			/// <summary>
			/// For a transport that carries both directions. The one protocol is stored in both
			/// fields, so requests and replies share its stream.
			/// </summary>
			public Client(TProtocol prot)
				: this(prot, prot)
			{
			}

			/// <summary>
			/// Neither argument is checked for null. A null protocol only surfaces at the first
			/// send_ or recv_ that uses it, while Dispose skips null fields.
			/// </summary>
			public Client(TProtocol iprot, TProtocol oprot)
			{
				iprot_ = iprot;
				oprot_ = oprot;
			}

			#region " IDisposable Support "
			// IDisposable
			public void Dispose()
			{
				Dispose(true);
			}

			/// <summary>
			/// Protocols are disposed only when disposing is true. The flag is set on every path,
			/// so a call with false still blocks any later disposal through this method.
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (!cp)
				{
					if (disposing)
					{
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
				// Set outside the if blocks, so even the first call marks the client as disposed,
				// whatever the disposing argument.
				cp = true;
			}
			#endregion

			

			/// <summary>
			/// Same shape as every public operation: send_ then recv_ on the calling thread. An
			/// exception from recv_ propagates to the caller after the reply has been fully
			/// consumed.
			/// </summary>
			public void setRefSensorPGARef(string identification, short pgared, short refplus, short pgagreen)
			{
				send_setRefSensorPGARef(identification, pgared, refplus, pgagreen);
				recv_setRefSensorPGARef();
			}

			public void send_setRefSensorPGARef(string identification, short pgared, short refplus, short pgagreen)
			{
				// The header carries the method name the server dispatches on and the Call type,
				// so it must be written before the arguments struct.
				oprot_.WriteMessageBegin(new TMessage("setRefSensorPGARef", TMessageType.Call, seqid_));
				var args = new setRefSensorPGARef_args();
				args.Identification = identification;
				args.Pgared = pgared;
				args.Refplus = refplus;
				args.Pgagreen = pgagreen;
				// Serializes the four fields into the output protocol. WriteMessageEnd below
				// closes the message the header opened.
				args.Write(oprot_);
				oprot_.WriteMessageEnd();
				// Pushes any buffered request bytes to the transport. Without this, the reply read
				// that follows could wait on a request the server never received.
				oprot_.Transport.Flush();
			}

			public void recv_setRefSensorPGARef()
			{
				// Blocks until a reply header arrives. Only its Type is inspected.
				TMessage msg = iprot_.ReadMessageBegin();
				// A server-side failure arrives as an Exception message holding a
				// TApplicationException instead of the result struct.
				if (msg.Type == TMessageType.Exception) {
					TApplicationException x = TApplicationException.Read(iprot_);
					// The message end is read before throwing so the input stream is left
					// positioned at the next message, and later calls on this client stay in step.
					iprot_.ReadMessageEnd();
					throw x;
				}
				// This operation declares no return value or exceptions, so the result struct is
				// read only to consume the reply body.
				var result = new setRefSensorPGARef_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				return;
			}

			public void setRefSensorActiveDiodes(string identification, short activeDiodes)
			{
				send_setRefSensorActiveDiodes(identification, activeDiodes);
				recv_setRefSensorActiveDiodes();
			}

			public void send_setRefSensorActiveDiodes(string identification, short activeDiodes)
			{
				oprot_.WriteMessageBegin(new TMessage("setRefSensorActiveDiodes", TMessageType.Call, seqid_));
				var args = new setRefSensorActiveDiodes_args();
				args.Identification = identification;
				args.ActiveDiodes = activeDiodes;
				args.Write(oprot_);
				oprot_.WriteMessageEnd();
				oprot_.Transport.Flush();
			}

			public void recv_setRefSensorActiveDiodes()
			{
				TMessage msg = iprot_.ReadMessageBegin();
				if (msg.Type == TMessageType.Exception) {
					TApplicationException x = TApplicationException.Read(iprot_);
					iprot_.ReadMessageEnd();
					throw x;
				}
				var result = new setRefSensorActiveDiodes_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				return;
			}

			/// <summary>
			/// Returns the short from the reply. If the server sets no success field, recv_ throws
			/// instead of returning a default zero.
			/// </summary>
			public short getRMSADCValue(string identification)
			{
				send_getRMSADCValue(identification);
				return recv_getRMSADCValue();
			}

			public void send_getRMSADCValue(string identification)
			{
				oprot_.WriteMessageBegin(new TMessage("getRMSADCValue", TMessageType.Call, seqid_));
				var args = new getRMSADCValue_args();
				args.Identification = identification;
				args.Write(oprot_);
				oprot_.WriteMessageEnd();
				oprot_.Transport.Flush();
			}

			public short recv_getRMSADCValue()
			{
				TMessage msg = iprot_.ReadMessageBegin();
				if (msg.Type == TMessageType.Exception) {
					TApplicationException x = TApplicationException.Read(iprot_);
					iprot_.ReadMessageEnd();
					throw x;
				}
				var result = new getRMSADCValue_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				// The __isset flag distinguishes a returned value from an absent one. That matters
				// for a short, where a value of 0 would otherwise look valid.
				if (result.__isset.success) {
					return result.Success;
				}
				// Reached when the reply is well-formed but carries no success field, so the
				// caller gets MissingResult rather than a default value.
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getRMSADCValue failed: unknown result");
			}

			/// <summary>
			/// Returns the ProjectorInfo decoded from the reply, or throws MissingResult if none
			/// was sent.
			/// </summary>
			public ProjectorInfo getProjectorInfo(string projector)
			{
				send_getProjectorInfo(projector);
				return recv_getProjectorInfo();
			}

			public void send_getProjectorInfo(string projector)
			{
				oprot_.WriteMessageBegin(new TMessage("getProjectorInfo", TMessageType.Call, seqid_));
				var args = new getProjectorInfo_args();
				args.Projector = projector;
				args.Write(oprot_);
				oprot_.WriteMessageEnd();
				oprot_.Transport.Flush();
			}

			public ProjectorInfo recv_getProjectorInfo()
			{
				TMessage msg = iprot_.ReadMessageBegin();
				if (msg.Type == TMessageType.Exception) {
					TApplicationException x = TApplicationException.Read(iprot_);
					iprot_.ReadMessageEnd();
					throw x;
				}
				var result = new getProjectorInfo_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				// For a reference type the check relies on the __isset flag, not on a null test of
				// Success.
				if (result.__isset.success) {
					return result.Success;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "getProjectorInfo failed: unknown result");
			}

			/// <summary>
			/// Sends only the projector string. Any failure can reach the caller only as a
			/// TApplicationException, since the result struct declares no exceptions.
			/// </summary>
			public void removeProjector(string projector)
			{
				send_removeProjector(projector);
				recv_removeProjector();
			}

			public void send_removeProjector(string projector)
			{
				oprot_.WriteMessageBegin(new TMessage("removeProjector", TMessageType.Call, seqid_));
				var args = new removeProjector_args();
				args.Projector = projector;
				args.Write(oprot_);
				oprot_.WriteMessageEnd();
				oprot_.Transport.Flush();
			}

			public void recv_removeProjector()
			{
				TMessage msg = iprot_.ReadMessageBegin();
				if (msg.Type == TMessageType.Exception) {
					TApplicationException x = TApplicationException.Read(iprot_);
					iprot_.ReadMessageEnd();
					throw x;
				}
				var result = new removeProjector_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				return;
			}

			/// <summary>
			/// Both names go into one request. Argument order matches the OldProjector and
			/// NewProjector fields set in send_.
			/// </summary>
			public void replaceProjector(string oldProjector, string newProjector)
			{
				send_replaceProjector(oldProjector, newProjector);
				recv_replaceProjector();
			}

			public void send_replaceProjector(string oldProjector, string newProjector)
			{
				oprot_.WriteMessageBegin(new TMessage("replaceProjector", TMessageType.Call, seqid_));
				var args = new replaceProjector_args();
				args.OldProjector = oldProjector;
				args.NewProjector = newProjector;
				args.Write(oprot_);
				oprot_.WriteMessageEnd();
				oprot_.Transport.Flush();
			}

			public void recv_replaceProjector()
			{
				TMessage msg = iprot_.ReadMessageBegin();
				if (msg.Type == TMessageType.Exception) {
					TApplicationException x = TApplicationException.Read(iprot_);
					iprot_.ReadMessageEnd();
					throw x;
				}
				var result = new replaceProjector_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				return;
			}

			/// <summary>
			/// The filename is sent as a string and interpreted by the server. Failures come back
			/// as up to four declared exception types.
			/// </summary>
			public void ReadConfig(string filename)
			{
				send_ReadConfig(filename);
				recv_ReadConfig();
			}

			public void send_ReadConfig(string filename)
			{
				oprot_.WriteMessageBegin(new TMessage("ReadConfig", TMessageType.Call, seqid_));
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
				var result = new ReadConfig_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				// The declared exception fields are checked in order e1 to e4, and the first one
				// set is thrown. If the server set several, only the earliest is seen.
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
				// No exception field set means success, since this operation has no return value.
				return;
			}

			public void WriteConfig(string filename)
			{
				send_WriteConfig(filename);
				recv_WriteConfig();
			}

			public void send_WriteConfig(string filename)
			{
				oprot_.WriteMessageBegin(new TMessage("WriteConfig", TMessageType.Call, seqid_));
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
				var result = new WriteConfig_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				// WriteConfig declares three exception fields, checked e1 to e3 in the same
				// first-set-wins order.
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

			public void ResetConfig()
			{
				send_ResetConfig();
				recv_ResetConfig();
			}

			/// <summary>
			/// The _args struct is written even with no arguments, so the server still receives a
			/// well-formed, empty argument struct.
			/// </summary>
			public void send_ResetConfig()
			{
				oprot_.WriteMessageBegin(new TMessage("ResetConfig", TMessageType.Call, seqid_));
				var args = new ResetConfig_args();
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
				var result = new ResetConfig_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				// ResetConfig declares two exception fields, e1 and e2.
				if (result.__isset.e1) {
					throw result.E1;
				}
				if (result.__isset.e2) {
					throw result.E2;
				}
				return;
			}

			/// <summary>
			/// Returns the server's list of names as decoded into the result struct.
			/// </summary>
			public List<string> GetCoordinatesystemList()
			{
				send_GetCoordinatesystemList();
				return recv_GetCoordinatesystemList();
			}

			public void send_GetCoordinatesystemList()
			{
				oprot_.WriteMessageBegin(new TMessage("GetCoordinatesystemList", TMessageType.Call, seqid_));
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
				var result = new GetCoordinatesystemList_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				// Success is checked before any exception field. A reply carrying both a value and
				// an exception therefore returns the value.
				if (result.__isset.success) {
					return result.Success;
				}
				if (result.__isset.e1) {
					throw result.E1;
				}
				if (result.__isset.e2) {
					throw result.E2;
				}
				// Thrown when the reply sets neither success nor e1 or e2.
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetCoordinatesystemList failed: unknown result");
			}

			public void RenameCoordinatesystem(string oldname, string newname)
			{
				send_RenameCoordinatesystem(oldname, newname);
				recv_RenameCoordinatesystem();
			}

			public void send_RenameCoordinatesystem(string oldname, string newname)
			{
				// Sends oldname and newname in one message. Three declared exception fields can
				// come back.
				oprot_.WriteMessageBegin(new TMessage("RenameCoordinatesystem", TMessageType.Call, seqid_));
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
				var result = new RenameCoordinatesystem_result();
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
			/// The branch name and element-type enum are both sent. The reply returns a list of ids
			/// or one of three declared exceptions.
			/// </summary>
			public List<GeoTreeElemId> GetGeoTreeIds(string branchName, GeoTreeElemTypes typeOfElement)
			{
				send_GetGeoTreeIds(branchName, typeOfElement);
				return recv_GetGeoTreeIds();
			}

			public void send_GetGeoTreeIds(string branchName, GeoTreeElemTypes typeOfElement)
			{
				oprot_.WriteMessageBegin(new TMessage("GetGeoTreeIds", TMessageType.Call, seqid_));
				var args = new GetGeoTreeIds_args();
				args.BranchName = branchName;
				// The enum value is stored in the args struct as given. No range check is made on
				// this side.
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
				var result = new GetGeoTreeIds_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				if (result.__isset.success) {
					return result.Success;
				}
				if (result.__isset.e1) {
					throw result.E1;
				}
				if (result.__isset.e2) {
					throw result.E2;
				}
				if (result.__isset.e3) {
					throw result.E3;
				}
				// Reached only when the reply sets neither the list nor any of e1 to e3.
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetGeoTreeIds failed: unknown result");
			}

			/// <summary>
			/// The element is named by a string. Four declared exception types can come back,
			/// thrown in e1 to e4 order.
			/// </summary>
			public void RemoveGeoTreeElem(string name)
			{
				send_RemoveGeoTreeElem(name);
				recv_RemoveGeoTreeElem();
			}

			public void send_RemoveGeoTreeElem(string name)
			{
				oprot_.WriteMessageBegin(new TMessage("RemoveGeoTreeElem", TMessageType.Call, seqid_));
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
				var result = new RemoveGeoTreeElem_result();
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
				return;
			}

			/// <summary>
			/// A true or false answer is returned only when success is flagged. A false value is
			/// still a valid, set result.
			/// </summary>
			public bool GeoTreeElemExist(string name)
			{
				send_GeoTreeElemExist(name);
				return recv_GeoTreeElemExist();
			}

			public void send_GeoTreeElemExist(string name)
			{
				oprot_.WriteMessageBegin(new TMessage("GeoTreeElemExist", TMessageType.Call, seqid_));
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
				var result = new GeoTreeElemExist_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				// As with the short result, the __isset flag lets a returned false be told apart
				// from no result at all.
				if (result.__isset.success) {
					return result.Success;
				}
				if (result.__isset.e1) {
					throw result.E1;
				}
				if (result.__isset.e2) {
					throw result.E2;
				}
				if (result.__isset.e3) {
					throw result.E3;
				}
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GeoTreeElemExist failed: unknown result");
			}

			/// <summary>
			/// Up to five declared exceptions, checked e1 to e5. The first one set wins.
			/// </summary>
			public void RenameGeoTreeElem(string oldPath, string newPath)
			{
				send_RenameGeoTreeElem(oldPath, newPath);
				recv_RenameGeoTreeElem();
			}

			public void send_RenameGeoTreeElem(string oldPath, string newPath)
			{
				oprot_.WriteMessageBegin(new TMessage("RenameGeoTreeElem", TMessageType.Call, seqid_));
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
				var result = new RenameGeoTreeElem_result();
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
				// Fifth exception field. Only this operation, GetGeoTreeElement and
				// UpdateGeoTreeElement declare it.
				if (result.__isset.e5) {
					throw result.E5;
				}
				return;
			}

			/// <summary>
			/// Returns the decoded GeoTreeElement. If neither success nor any of e1 to e5 is set,
			/// it throws MissingResult.
			/// </summary>
			public GeoTreeElement GetGeoTreeElement(string name)
			{
				send_GetGeoTreeElement(name);
				return recv_GetGeoTreeElement();
			}

			public void send_GetGeoTreeElement(string name)
			{
				oprot_.WriteMessageBegin(new TMessage("GetGeoTreeElement", TMessageType.Call, seqid_));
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
				var result = new GetGeoTreeElement_result();
				result.Read(iprot_);
				iprot_.ReadMessageEnd();
				if (result.__isset.success) {
					return result.Success;
				}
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
				throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetGeoTreeElement failed: unknown result");
			}

			/// <summary>
			/// The whole element is sent in the request. The reply carries no value, only up to
			/// five declared exceptions.
			/// </summary>
			public void UpdateGeoTreeElement(GeoTreeElement el)
			{
				send_UpdateGeoTreeElement(el);
				recv_UpdateGeoTreeElement();
			}

			public void send_UpdateGeoTreeElement(GeoTreeElement el)
			{
				oprot_.WriteMessageBegin(new TMessage("UpdateGeoTreeElement", TMessageType.Call, seqid_));
				var args = new UpdateGeoTreeElement_args();
				// The element object is placed in the args struct as passed and is serialized by
				// args.Write below.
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
				var result = new UpdateGeoTreeElement_result();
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
				// No exception field set means the update was accepted.
				return;
			}

			/// <summary>
			/// Like the other getters, this sends the name and then blocks in recv_ for the decoded
			/// ProjectionElement.
			/// </summary>
			public ProjectionElement GetProjectionElement(string name)
			{
				send_GetProjectionElement(name);
				return recv_GetProjectionElement();
			}

			public void send_GetProjectionElement(string name)
			{
				// Header first, then args, then end and flush, the same order every send_ method
				// follows.
				oprot_.WriteMessageBegin(new TMessage("GetProjectionElement", TMessageType.Call, seqid_));
				var args = new GetProjectionElement_args();
				args.Name = name;
				args.Write(oprot_);
				oprot_.WriteMessageEnd();
				oprot_.Transport.Flush();
			}
		}

	}
}
