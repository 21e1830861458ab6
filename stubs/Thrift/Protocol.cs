// Stand-in for the synchronous Apache Thrift runtime: protocol types and the binary protocol.
using System;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
    public enum TType : byte
    {
        Stop = 0,
        Void = 1,
        Bool = 2,
        Byte = 3,
        Double = 4,
        I16 = 6,
        I32 = 8,
        I64 = 10,
        String = 11,
        Struct = 12,
        Map = 13,
        Set = 14,
        List = 15
    }

    public enum TMessageType
    {
        Call = 1,
        Reply = 2,
        Exception = 3,
        Oneway = 4
    }

    public struct TMessage
    {
        public TMessage(string name, TMessageType type, int seqid) : this()
        {
            Name = name;
            Type = type;
            SeqID = seqid;
        }

        public string Name { get; set; }
        public TMessageType Type { get; set; }
        public int SeqID { get; set; }
    }

    public struct TStruct
    {
        public TStruct(string name) : this() { Name = name; }
        public string Name { get; set; }
    }

    public struct TField
    {
        public TField(string name, TType type, short id) : this()
        {
            Name = name;
            Type = type;
            ID = id;
        }

        public string Name { get; set; }
        public TType Type { get; set; }
        public short ID { get; set; }
    }

    public struct TList
    {
        public TList(TType elementType, int count) : this()
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; set; }
        public int Count { get; set; }
    }

    public struct TSet
    {
        public TSet(TType elementType, int count) : this()
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; set; }
        public int Count { get; set; }
    }

    public struct TMap
    {
        public TMap(TType keyType, TType valueType, int count) : this()
        {
            KeyType = keyType;
            ValueType = valueType;
            Count = count;
        }

        public TType KeyType { get; set; }
        public TType ValueType { get; set; }
        public int Count { get; set; }
    }

    public abstract class TProtocol : IDisposable
    {
        public const int DEFAULT_RECURSION_DEPTH = 64;

        protected TTransport trans;
        private int recursionDepth;

        protected TProtocol(TTransport trans)
        {
            this.trans = trans;
            RecursionLimit = DEFAULT_RECURSION_DEPTH;
        }

        public TTransport Transport { get { return trans; } }

        public int RecursionLimit { get; set; }

        public void IncrementRecursionDepth()
        {
            if (recursionDepth < RecursionLimit)
                ++recursionDepth;
            else
                throw new TProtocolException(TProtocolException.DEPTH_LIMIT, "Depth limit exceeded");
        }

        public void DecrementRecursionDepth()
        {
            --recursionDepth;
        }

        public void Dispose()
        {
            trans?.Dispose();
        }

        public abstract void WriteMessageBegin(TMessage message);
        public abstract void WriteMessageEnd();
        public abstract void WriteStructBegin(TStruct struc);
        public abstract void WriteStructEnd();
        public abstract void WriteFieldBegin(TField field);
        public abstract void WriteFieldEnd();
        public abstract void WriteFieldStop();
        public abstract void WriteMapBegin(TMap map);
        public abstract void WriteMapEnd();
        public abstract void WriteListBegin(TList list);
        public abstract void WriteListEnd();
        public abstract void WriteSetBegin(TSet set);
        public abstract void WriteSetEnd();
        public abstract void WriteBool(bool b);
        public abstract void WriteByte(sbyte b);
        public abstract void WriteI16(short i16);
        public abstract void WriteI32(int i32);
        public abstract void WriteI64(long i64);
        public abstract void WriteDouble(double d);
        public abstract void WriteBinary(byte[] b);

        public virtual void WriteString(string s)
        {
            WriteBinary(Encoding.UTF8.GetBytes(s));
        }

        public abstract TMessage ReadMessageBegin();
        public abstract void ReadMessageEnd();
        public abstract TStruct ReadStructBegin();
        public abstract void ReadStructEnd();
        public abstract TField ReadFieldBegin();
        public abstract void ReadFieldEnd();
        public abstract TMap ReadMapBegin();
        public abstract void ReadMapEnd();
        public abstract TList ReadListBegin();
        public abstract void ReadListEnd();
        public abstract TSet ReadSetBegin();
        public abstract void ReadSetEnd();
        public abstract bool ReadBool();
        public abstract sbyte ReadByte();
        public abstract short ReadI16();
        public abstract int ReadI32();
        public abstract long ReadI64();
        public abstract double ReadDouble();
        public abstract byte[] ReadBinary();

        public virtual string ReadString()
        {
            return Encoding.UTF8.GetString(ReadBinary());
        }
    }

    /// <summary>The binary protocol, strict (versioned) message headers, big-endian numbers.</summary>
    public class TBinaryProtocol : TProtocol
    {
        protected const uint VERSION_MASK = 0xffff0000;
        protected const uint VERSION_1 = 0x80010000;

        private readonly byte[] buffer = new byte[8];

        public TBinaryProtocol(TTransport trans) : base(trans) { }

        public override void WriteMessageBegin(TMessage message)
        {
            WriteI32((int)(VERSION_1 | (uint)message.Type));
            WriteString(message.Name);
            WriteI32(message.SeqID);
        }

        public override void WriteMessageEnd() { }
        public override void WriteStructBegin(TStruct struc) { }
        public override void WriteStructEnd() { }

        public override void WriteFieldBegin(TField field)
        {
            WriteByte((sbyte)field.Type);
            WriteI16(field.ID);
        }

        public override void WriteFieldEnd() { }

        public override void WriteFieldStop()
        {
            WriteByte((sbyte)TType.Stop);
        }

        public override void WriteMapBegin(TMap map)
        {
            WriteByte((sbyte)map.KeyType);
            WriteByte((sbyte)map.ValueType);
            WriteI32(map.Count);
        }

        public override void WriteMapEnd() { }

        public override void WriteListBegin(TList list)
        {
            WriteByte((sbyte)list.ElementType);
            WriteI32(list.Count);
        }

        public override void WriteListEnd() { }

        public override void WriteSetBegin(TSet set)
        {
            WriteByte((sbyte)set.ElementType);
            WriteI32(set.Count);
        }

        public override void WriteSetEnd() { }

        public override void WriteBool(bool b)
        {
            WriteByte(b ? (sbyte)1 : (sbyte)0);
        }

        public override void WriteByte(sbyte b)
        {
            buffer[0] = (byte)b;
            trans.Write(buffer, 0, 1);
        }

        public override void WriteI16(short i16)
        {
            buffer[0] = (byte)(0xff & (i16 >> 8));
            buffer[1] = (byte)(0xff & i16);
            trans.Write(buffer, 0, 2);
        }

        public override void WriteI32(int i32)
        {
            for (int i = 0; i < 4; i++)
                buffer[i] = (byte)(0xff & (i32 >> (24 - 8 * i)));
            trans.Write(buffer, 0, 4);
        }

        public override void WriteI64(long i64)
        {
            for (int i = 0; i < 8; i++)
                buffer[i] = (byte)(0xff & (i64 >> (56 - 8 * i)));
            trans.Write(buffer, 0, 8);
        }

        public override void WriteDouble(double d)
        {
            WriteI64(BitConverter.DoubleToInt64Bits(d));
        }

        public override void WriteBinary(byte[] b)
        {
            WriteI32(b.Length);
            trans.Write(b, 0, b.Length);
        }

        public override TMessage ReadMessageBegin()
        {
            int size = ReadI32();
            if (size >= 0)
                throw new TProtocolException(TProtocolException.BAD_VERSION, "Missing version in ReadMessageBegin");
            if (((uint)size & VERSION_MASK) != VERSION_1)
                throw new TProtocolException(TProtocolException.BAD_VERSION, "Bad version in ReadMessageBegin: " + size);
            var message = new TMessage();
            message.Type = (TMessageType)(size & 0x000000ff);
            message.Name = ReadString();
            message.SeqID = ReadI32();
            return message;
        }

        public override void ReadMessageEnd() { }

        public override TStruct ReadStructBegin()
        {
            return new TStruct();
        }

        public override void ReadStructEnd() { }

        public override TField ReadFieldBegin()
        {
            var field = new TField();
            field.Type = (TType)ReadByte();
            if (field.Type != TType.Stop)
                field.ID = ReadI16();
            return field;
        }

        public override void ReadFieldEnd() { }

        public override TMap ReadMapBegin()
        {
            var map = new TMap();
            map.KeyType = (TType)ReadByte();
            map.ValueType = (TType)ReadByte();
            map.Count = ReadSize();
            return map;
        }

        public override void ReadMapEnd() { }

        public override TList ReadListBegin()
        {
            var list = new TList();
            list.ElementType = (TType)ReadByte();
            list.Count = ReadSize();
            return list;
        }

        public override void ReadListEnd() { }

        public override TSet ReadSetBegin()
        {
            var set = new TSet();
            set.ElementType = (TType)ReadByte();
            set.Count = ReadSize();
            return set;
        }

        public override void ReadSetEnd() { }

        public override bool ReadBool()
        {
            return ReadByte() == 1;
        }

        public override sbyte ReadByte()
        {
            trans.ReadAll(buffer, 0, 1);
            return (sbyte)buffer[0];
        }

        public override short ReadI16()
        {
            trans.ReadAll(buffer, 0, 2);
            return (short)(((buffer[0] & 0xff) << 8) | (buffer[1] & 0xff));
        }

        public override int ReadI32()
        {
            trans.ReadAll(buffer, 0, 4);
            return (buffer[0] << 24) | (buffer[1] << 16) | (buffer[2] << 8) | buffer[3];
        }

        public override long ReadI64()
        {
            trans.ReadAll(buffer, 0, 8);
            long result = 0;
            for (int i = 0; i < 8; i++)
                result = (result << 8) | buffer[i];
            return result;
        }

        public override double ReadDouble()
        {
            return BitConverter.Int64BitsToDouble(ReadI64());
        }

        public override byte[] ReadBinary()
        {
            int size = ReadSize();
            var buf = new byte[size];
            trans.ReadAll(buf, 0, size);
            return buf;
        }

        private int ReadSize()
        {
            int size = ReadI32();
            if (size < 0)
                throw new TProtocolException(TProtocolException.NEGATIVE_SIZE, "Negative size " + size);
            return size;
        }
    }

    public static class TProtocolUtil
    {
        public static void Skip(TProtocol prot, TType type)
        {
            prot.IncrementRecursionDepth();
            try
            {
                switch (type)
                {
                    case TType.Bool: prot.ReadBool(); break;
                    case TType.Byte: prot.ReadByte(); break;
                    case TType.I16: prot.ReadI16(); break;
                    case TType.I32: prot.ReadI32(); break;
                    case TType.I64: prot.ReadI64(); break;
                    case TType.Double: prot.ReadDouble(); break;
                    case TType.String: prot.ReadBinary(); break;
                    case TType.Struct:
                        prot.ReadStructBegin();
                        while (true)
                        {
                            TField field = prot.ReadFieldBegin();
                            if (field.Type == TType.Stop)
                                break;
                            Skip(prot, field.Type);
                            prot.ReadFieldEnd();
                        }
                        prot.ReadStructEnd();
                        break;
                    case TType.Map:
                        TMap map = prot.ReadMapBegin();
                        for (int i = 0; i < map.Count; i++)
                        {
                            Skip(prot, map.KeyType);
                            Skip(prot, map.ValueType);
                        }
                        prot.ReadMapEnd();
                        break;
                    case TType.Set:
                        TSet set = prot.ReadSetBegin();
                        for (int i = 0; i < set.Count; i++)
                            Skip(prot, set.ElementType);
                        prot.ReadSetEnd();
                        break;
                    case TType.List:
                        TList list = prot.ReadListBegin();
                        for (int i = 0; i < list.Count; i++)
                            Skip(prot, list.ElementType);
                        prot.ReadListEnd();
                        break;
                    default:
                        throw new TProtocolException(TProtocolException.INVALID_DATA, "Unknown data type " + type);
                }
            }
            finally
            {
                prot.DecrementRecursionDepth();
            }
        }
    }
}
