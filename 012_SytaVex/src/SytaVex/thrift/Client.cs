/*
 * Makes blocking remote calls over Thrift. Each public operation writes a named call message and
 * its arguments to oprot_, flushes it, then reads the reply from iprot_ and turns it into a return
 * value or a thrown exception. The public method for an operation only chains send_X and recv_X,
 * so the two halves can also be called separately, as long as nothing else is written or read on
 * the same protocols between them. All operations share oprot_, iprot_ and seqid_, and nothing
 * here serialises calls, so calls on one client must not overlap. On the reply side, an
 * exception-typed message is raised as TApplicationException, a set success field is returned, and
 * the first set declared-error field is thrown.
 */
using System;

using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace sytavex.thrift
{
  public partial class ServiceInterface {
    public partial class Client : IDisposable, Iface, ISync {
      /// <summary>
      /// Reads the reply to a GetClipGroup request. The order of the checks is the contract:
      /// success is returned before any error is looked at, then E1 to E5 are tried in turn and
      /// only the first one set is thrown.
      /// </summary>
      public ClipGroup recv_GetClipGroup()
      {
        
        // Takes the reply envelope. Its name and sequence id are not compared with the request
        // here, so the reply is taken to be simply the next message on iprot_.
        TMessage msg = iprot_.ReadMessageBegin();
        // An Exception-typed envelope carries a service-level failure in place of a result struct,
        // so it must be decoded as TApplicationException and not as GetClipGroup_result.
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          // Closing the message before throwing leaves the input protocol at a message boundary,
          // so the next call on this client can still read its own reply.
          iprot_.ReadMessageEnd();
          throw x;
        }
        // The result struct records in __isset which of its fields arrived, which tells an absent
        // field apart from one that holds a default value.
        GetClipGroup_result result = new GetClipGroup_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Success is checked first. If a reply carried both a value and an error, the value would
        // be returned and the error dropped.
        if (result.__isset.success) {
          return result.Success;
        }
        // Each error field holds an exception object that is thrown as it stands, so callers catch
        // the specific declared type and not a wrapper.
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
        // Reached only when the reply set neither success nor any of E1 to E5, for example a
        // result struct with no fields. Throwing MissingResult keeps an unset value from being
        // handed back as a default.
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetClipGroup failed: unknown result");
      }

      /// <summary>
      /// Blocking round trip with no return value, so finishing without an exception is the only
      /// sign that the call succeeded.
      /// </summary>
      public void SetClipGroup(ClipGroup group)
      {
        send_SetClipGroup(group);
        recv_SetClipGroup();
      }

      /// <summary>
      /// Writes one complete call message and reads nothing. recv_SetClipGroup must follow before
      /// another request is sent on this client, or replies would be read against the wrong call.
      /// </summary>
      public void send_SetClipGroup(ClipGroup group)
      {
        // The message name must equal the remote method name exactly, because the receiver
        // dispatches on it. seqid_ is sent as it is and is not advanced here.
        oprot_.WriteMessageBegin(new TMessage("SetClipGroup", TMessageType.Call, seqid_));
        SetClipGroup_args args = new SetClipGroup_args();
        args.Group = group;
        // The args struct writes its fields between the begin and end markers, so
        // WriteMessageBegin, Write and WriteMessageEnd must run in this order.
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Flushing pushes the buffered request out to the transport. Without it, the bytes could
        // stay in the buffer while the following recv waits for a reply to a request that was
        // never delivered.
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// There is no success field for a void call. The method returns normally when none of E1 to
      /// E4 is set, so an empty result struct counts as success.
      /// </summary>
      public void recv_SetClipGroup()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetClipGroup_result result = new SetClipGroup_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Errors are tested in declaration order. If E2 and E3 were both set, E2 would be thrown
        // and E3 never seen.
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
      /// Looks up a ClipRect by name. A value can only come from a set success field, because
      /// recv_GetClipRect throws in every other case.
      /// </summary>
      public ClipRect GetClipRect(string name)
      {
        send_GetClipRect(name);
        return recv_GetClipRect();
      }

      /// <summary>
      /// No check is made on name on this side; it is serialised exactly as passed.
      /// </summary>
      public void send_GetClipRect(string name)
      {
        oprot_.WriteMessageBegin(new TMessage("GetClipRect", TMessageType.Call, seqid_));
        GetClipRect_args args = new GetClipRect_args();
        args.Name = name;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Same decoding as recv_GetClipGroup, but reads a GetClipRect_result and checks E1 to E5
      /// after success.
      /// </summary>
      public ClipRect recv_GetClipRect()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        GetClipRect_result result = new GetClipRect_result();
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
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetClipRect failed: unknown result");
      }

      /// <summary>
      /// Sends the whole ClipRect struct in one call. Its reply has four error slots, one fewer
      /// than the getter.
      /// </summary>
      public void SetClipRect(ClipRect rect)
      {
        send_SetClipRect(rect);
        recv_SetClipRect();
      }

      public void send_SetClipRect(ClipRect rect)
      {
        oprot_.WriteMessageBegin(new TMessage("SetClipRect", TMessageType.Call, seqid_));
        SetClipRect_args args = new SetClipRect_args();
        args.Rect = rect;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Returning normally here means the reply set none of E1 to E4.
      /// </summary>
      public void recv_SetClipRect()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetClipRect_result result = new SetClipRect_result();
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
      /// Fetches a reference object by name through the same send-then-receive pairing as the clip
      /// getters.
      /// </summary>
      public Referenceobject GetReferenceobject(string name)
      {
        send_GetReferenceobject(name);
        return recv_GetReferenceobject();
      }

      public void send_GetReferenceobject(string name)
      {
        oprot_.WriteMessageBegin(new TMessage("GetReferenceobject", TMessageType.Call, seqid_));
        GetReferenceobject_args args = new GetReferenceobject_args();
        args.Name = name;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Decodes the Referenceobject reply. Success wins over errors, and with nothing set the call
      /// ends in MissingResult, not a default value.
      /// </summary>
      public Referenceobject recv_GetReferenceobject()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        GetReferenceobject_result result = new GetReferenceobject_result();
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
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetReferenceobject failed: unknown result");
      }

      /// <summary>
      /// Sends a Referenceobject and waits for the reply; only an exception signals failure.
      /// </summary>
      public void SetReferenceobject(Referenceobject refObject)
      {
        send_SetReferenceobject(refObject);
        recv_SetReferenceobject();
      }

      public void send_SetReferenceobject(Referenceobject refObject)
      {
        oprot_.WriteMessageBegin(new TMessage("SetReferenceobject", TMessageType.Call, seqid_));
        SetReferenceobject_args args = new SetReferenceobject_args();
        args.RefObject = refObject;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Four error slots, checked E1 to E4. A reply with none of them set completes the call.
      /// </summary>
      public void recv_SetReferenceobject()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetReferenceobject_result result = new SetReferenceobject_result();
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
      /// Sends two integers and a double and waits for completion. No range or relation between m,
      /// n and threshold is checked on this side.
      /// </summary>
      public void setMajorityVoteParameters(int m, int n, double threshold)
      {
        send_setMajorityVoteParameters(m, n, threshold);
        recv_setMajorityVoteParameters();
      }

      public void send_setMajorityVoteParameters(int m, int n, double threshold)
      {
        // The wire name begins with a lowercase s, unlike the other calls, and must be kept as is
        // because the receiver matches it exactly.
        oprot_.WriteMessageBegin(new TMessage("setMajorityVoteParameters", TMessageType.Call, seqid_));
        setMajorityVoteParameters_args args = new setMajorityVoteParameters_args();
        args.M = m;
        args.N = n;
        args.Threshold = threshold;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// The result struct is read only to consume the message; no fields of it are examined.
      /// </summary>
      public void recv_setMajorityVoteParameters()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        setMajorityVoteParameters_result result = new setMajorityVoteParameters_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // With no error fields checked, the only failures a caller can see from this call are a
        // TApplicationException or an error raised while reading.
        return;
      }

      /// <summary>
      /// Sends a name and a flag and returns the string the service produces. showTracePoints is
      /// only passed along.
      /// </summary>
      public string CreatePolylinesFromRefObject(string name, bool showTracePoints)
      {
        send_CreatePolylinesFromRefObject(name, showTracePoints);
        return recv_CreatePolylinesFromRefObject();
      }

      public void send_CreatePolylinesFromRefObject(string name, bool showTracePoints)
      {
        oprot_.WriteMessageBegin(new TMessage("CreatePolylinesFromRefObject", TMessageType.Call, seqid_));
        CreatePolylinesFromRefObject_args args = new CreatePolylinesFromRefObject_args();
        args.Name = name;
        args.ShowTracePoints = showTracePoints;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Error slots E1 to E5 follow the success check. A reply carrying only an empty string still
      /// returns, because __isset and not the value decides.
      /// </summary>
      public string recv_CreatePolylinesFromRefObject()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        CreatePolylinesFromRefObject_result result = new CreatePolylinesFromRefObject_result();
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
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "CreatePolylinesFromRefObject failed: unknown result");
      }

      /// <summary>
      /// Looks up a ClipPlane by name through the usual send and recv pair.
      /// </summary>
      public ClipPlane GetClipPlane(string name)
      {
        send_GetClipPlane(name);
        return recv_GetClipPlane();
      }

      public void send_GetClipPlane(string name)
      {
        oprot_.WriteMessageBegin(new TMessage("GetClipPlane", TMessageType.Call, seqid_));
        GetClipPlane_args args = new GetClipPlane_args();
        args.Name = name;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Decodes a GetClipPlane_result. Five error slots are checked after success, then
      /// MissingResult if none is set.
      /// </summary>
      public ClipPlane recv_GetClipPlane()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        GetClipPlane_result result = new GetClipPlane_result();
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
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "GetClipPlane failed: unknown result");
      }

      /// <summary>
      /// Sends one ClipPlane and blocks until the reply arrives.
      /// </summary>
      public void SetClipPlane(ClipPlane clipPlane)
      {
        send_SetClipPlane(clipPlane);
        recv_SetClipPlane();
      }

      public void send_SetClipPlane(ClipPlane clipPlane)
      {
        oprot_.WriteMessageBegin(new TMessage("SetClipPlane", TMessageType.Call, seqid_));
        SetClipPlane_args args = new SetClipPlane_args();
        args.ClipPlane = clipPlane;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Returns normally unless one of E1 to E4 is set, with the lowest-numbered set slot winning.
      /// </summary>
      public void recv_SetClipPlane()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        SetClipPlane_result result = new SetClipPlane_result();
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
      /// Sends a type and a branch name and returns the service's string result.
      /// </summary>
      public string FunctionModuleCreate(string type, string branchName)
      {
        send_FunctionModuleCreate(type, branchName);
        return recv_FunctionModuleCreate();
      }

      public void send_FunctionModuleCreate(string type, string branchName)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleCreate", TMessageType.Call, seqid_));
        FunctionModuleCreate_args args = new FunctionModuleCreate_args();
        args.Type = type;
        args.BranchName = branchName;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// String result with five error slots. As elsewhere, the success check comes first and
      /// MissingResult is the fall-through.
      /// </summary>
      public string recv_FunctionModuleCreate()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        FunctionModuleCreate_result result = new FunctionModuleCreate_result();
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
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleCreate failed: unknown result");
      }

      /// <summary>
      /// Blocking void call that sends a single identifier string.
      /// </summary>
      public void FunctionModuleRegisterClient(string fModUID)
      {
        send_FunctionModuleRegisterClient(fModUID);
        recv_FunctionModuleRegisterClient();
      }

      public void send_FunctionModuleRegisterClient(string fModUID)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleRegisterClient", TMessageType.Call, seqid_));
        FunctionModuleRegisterClient_args args = new FunctionModuleRegisterClient_args();
        args.FModUID = fModUID;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Only three error slots, E1 to E3, are checked, the fewest of any void reply here. Anything
      /// else in the result is ignored.
      /// </summary>
      public void recv_FunctionModuleRegisterClient()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        FunctionModuleRegisterClient_result result = new FunctionModuleRegisterClient_result();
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
      /// Sends one identifier and waits; failure comes only as a thrown exception.
      /// </summary>
      public void FunctionModuleRelease(string functionModuleUID)
      {
        send_FunctionModuleRelease(functionModuleUID);
        recv_FunctionModuleRelease();
      }

      public void send_FunctionModuleRelease(string functionModuleUID)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleRelease", TMessageType.Call, seqid_));
        FunctionModuleRelease_args args = new FunctionModuleRelease_args();
        args.FunctionModuleUID = functionModuleUID;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Five error slots for a void call. A reply with none of them set is taken as completion.
      /// </summary>
      public void recv_FunctionModuleRelease()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        FunctionModuleRelease_result result = new FunctionModuleRelease_result();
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
      /// For a bool result the isset flag matters. A reply of false sets __isset.success and
      /// returns false, while a reply with no fields falls through to MissingResult instead of
      /// being read as false.
      /// </summary>
      public bool FunctionModuleRun(string functionModuleUID)
      {
        send_FunctionModuleRun(functionModuleUID);
        return recv_FunctionModuleRun();
      }

      public void send_FunctionModuleRun(string functionModuleUID)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleRun", TMessageType.Call, seqid_));
        FunctionModuleRun_args args = new FunctionModuleRun_args();
        args.FunctionModuleUID = functionModuleUID;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Checks nine error slots, E1 to E9, the most of any recv method here. All are tested after
      /// success, in ascending order.
      /// </summary>
      public bool recv_FunctionModuleRun()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        FunctionModuleRun_result result = new FunctionModuleRun_result();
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
        // E6 to E9 are checked exactly like E1 to E5; a new slot needs its own branch before the
        // MissingResult fall-through.
        if (result.__isset.e6) {
          throw result.E6;
        }
        if (result.__isset.e7) {
          throw result.E7;
        }
        if (result.__isset.e8) {
          throw result.E8;
        }
        if (result.__isset.e9) {
          throw result.E9;
        }
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleRun failed: unknown result");
      }

      /// <summary>
      /// Same shape as FunctionModuleRun, with a bool result and a single identifier argument.
      /// </summary>
      public bool FunctionModuleStop(string functionModuleUID)
      {
        send_FunctionModuleStop(functionModuleUID);
        return recv_FunctionModuleStop();
      }

      public void send_FunctionModuleStop(string functionModuleUID)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleStop", TMessageType.Call, seqid_));
        FunctionModuleStop_args args = new FunctionModuleStop_args();
        args.FunctionModuleUID = functionModuleUID;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Declares only E1 to E4. A reply with neither success nor one of these four set ends in
      /// MissingResult.
      /// </summary>
      public bool recv_FunctionModuleStop()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        FunctionModuleStop_result result = new FunctionModuleStop_result();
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
        throw new TApplicationException(TApplicationException.ExceptionType.MissingResult, "FunctionModuleStop failed: unknown result");
      }

      /// <summary>
      /// Sends an identifier, a property name and a value, all as strings. No conversion or
      /// validation of the value happens on this side.
      /// </summary>
      public void FunctionModuleSetProperty(string functionModuleUID, string propertyName, string propertyValue)
      {
        send_FunctionModuleSetProperty(functionModuleUID, propertyName, propertyValue);
        recv_FunctionModuleSetProperty();
      }

      public void send_FunctionModuleSetProperty(string functionModuleUID, string propertyName, string propertyValue)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleSetProperty", TMessageType.Call, seqid_));
        FunctionModuleSetProperty_args args = new FunctionModuleSetProperty_args();
        args.FunctionModuleUID = functionModuleUID;
        args.PropertyName = propertyName;
        args.PropertyValue = propertyValue;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        oprot_.Transport.Flush();
      }

      /// <summary>
      /// Seven error slots are checked, the most of any void reply here. A reply with none set
      /// completes the call.
      /// </summary>
      public void recv_FunctionModuleSetProperty()
      {
        
        TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == TMessageType.Exception) {
          TApplicationException x = TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        FunctionModuleSetProperty_result result = new FunctionModuleSetProperty_result();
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
        // Slots E6 and E7 follow E1 to E5 in the same ascending order, so an earlier set slot
        // always hides a later one.
        if (result.__isset.e6) {
          throw result.E6;
        }
        if (result.__isset.e7) {
          throw result.E7;
        }
        return;
      }

      /// <summary>
      /// Reads a property as a string by identifier and property name;
      /// recv_FunctionModuleGetProperty supplies the result.
      /// </summary>
      public string FunctionModuleGetProperty(string functionModuleUID, string propertyName)
      {
        send_FunctionModuleGetProperty(functionModuleUID, propertyName);
        return recv_FunctionModuleGetProperty();
      }

      /// <summary>
      /// Writes the request for a property read. recv_FunctionModuleGetProperty must be the next
      /// read on this client so that it consumes this reply.
      /// </summary>
      public void send_FunctionModuleGetProperty(string functionModuleUID, string propertyName)
      {
        oprot_.WriteMessageBegin(new TMessage("FunctionModuleGetProperty", TMessageType.Call, seqid_));
        FunctionModuleGetProperty_args args = new FunctionModuleGetProperty_args();
        args.FunctionModuleUID = functionModuleUID;
        args.PropertyName = propertyName;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // After this flush the reply is pending on iprot_, and whatever recv runs next on this
        // client will consume it.
        oprot_.Transport.Flush();
      }
    }
  }
}
