// Stand-in for the synchronous Apache Thrift runtime: exceptions, TBase, TProcessor.
using System;
using Thrift.Protocol;

namespace Thrift
{
    [Serializable]
    public class TException : Exception
    {
        public TException() { }
        public TException(string message) : base(message) { }
        public TException(string message, Exception inner) : base(message, inner) { }
    }

    public interface TProcessor
    {
        bool Process(TProtocol iprot, TProtocol oprot);
    }

    [Serializable]
    public class TApplicationException : TException
    {
        public enum ExceptionType
        {
            Unknown = 0,
            UnknownMethod = 1,
            InvalidMessageType = 2,
            WrongMethodName = 3,
            BadSequenceID = 4,
            MissingResult = 5,
            InternalError = 6,
            ProtocolError = 7,
            InvalidTransform = 8,
            InvalidProtocol = 9,
            UnsupportedClientType = 10
        }

        protected ExceptionType type;

        public TApplicationException(ExceptionType type, string message) : base(message) { this.type = type; }

        public ExceptionType Type { get { return type; } }

        public static TApplicationException Read(TProtocol iprot)
        {
            string message = null;
            ExceptionType type = ExceptionType.Unknown;
            iprot.ReadStructBegin();
            while (true)
            {
                TField field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                    break;
                if (field.ID == 1 && field.Type == TType.String)
                    message = iprot.ReadString();
                else if (field.ID == 2 && field.Type == TType.I32)
                    type = (ExceptionType)iprot.ReadI32();
                else
                    TProtocolUtil.Skip(iprot, field.Type);
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            return new TApplicationException(type, message);
        }

        public void Write(TProtocol oprot)
        {
            oprot.WriteStructBegin(new TStruct("TApplicationException"));
            if (!string.IsNullOrEmpty(Message))
            {
                oprot.WriteFieldBegin(new TField("message", TType.String, 1));
                oprot.WriteString(Message);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldBegin(new TField("type", TType.I32, 2));
            oprot.WriteI32((int)type);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
    }
}

namespace Thrift.Protocol
{
    public interface TAbstractBase
    {
        void Write(TProtocol tProtocol);
    }

    public interface TBase : TAbstractBase
    {
        void Read(TProtocol tProtocol);
    }

    [Serializable]
    public class TProtocolException : TException
    {
        public const int UNKNOWN = 0;
        public const int INVALID_DATA = 1;
        public const int NEGATIVE_SIZE = 2;
        public const int BAD_VERSION = 4;
        public const int DEPTH_LIMIT = 6;

        protected int type_ = UNKNOWN;

        public TProtocolException(int type) { type_ = type; }
        public TProtocolException(int type, string message) : base(message) { type_ = type; }
    }
}

namespace Thrift.Collections
{
}
