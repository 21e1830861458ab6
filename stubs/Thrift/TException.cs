// Stand-in for the synchronous Thrift runtime (see Protocol.cs). This file: the base of every error the generated code
// throws or declares, the processor a server hands each message to, and the error a side answers in place of a result.
using System;
using Thrift.Protocol;

namespace Thrift
{
    public class TException : Exception
    {
        public TException() { }
        public TException(string message, Exception inner = null) : base(message, inner) { }
    }

    /// <summary>Reads one call from iprot, runs it and writes its answer to oprot; false ends the connection.</summary>
    public interface TProcessor
    {
        bool Process(TProtocol iprot, TProtocol oprot);
    }

    /// <summary>
    /// The error a side sends in an Exception message instead of a result: a struct holding its text (field 1, a
    /// string) and its kind (field 2, an i32).
    /// </summary>
    public class TApplicationException : TException
    {
        // The kinds the callers name, with their numbers on the wire; Unknown stands for a kind the answer left out.
        public enum ExceptionType
        {
            Unknown = 0,
            UnknownMethod = 1,
            MissingResult = 5,
            InternalError = 6
        }

        private readonly ExceptionType type;

        public TApplicationException(ExceptionType type, string message) : base(message)
        {
            this.type = type;
        }

        public static TApplicationException Read(TProtocol iprot)
        {
            string message = null;
            var type = ExceptionType.Unknown;
            for (TField field = iprot.ReadFieldBegin(); field.Type != TType.Stop; field = iprot.ReadFieldBegin())
            {
                if (field.ID == 1 && field.Type == TType.String)
                    message = iprot.ReadString();
                else if (field.ID == 2 && field.Type == TType.I32)
                    type = (ExceptionType)iprot.ReadI32();
                else
                    TProtocolUtil.Skip(iprot, field.Type);
            }
            return new TApplicationException(type, message);
        }

        public void Write(TProtocol oprot)
        {
            oprot.WriteFieldBegin(new TField { Name = "message", Type = TType.String, ID = 1 });
            oprot.WriteString(Message);
            oprot.WriteFieldBegin(new TField { Name = "type", Type = TType.I32, ID = 2 });
            oprot.WriteI32((int)type);
            oprot.WriteFieldStop();
        }
    }
}
