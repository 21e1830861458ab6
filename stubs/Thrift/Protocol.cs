// Stand-in for the synchronous Thrift runtime that 012's generated code is written for, written from what that code
// and stubs/SytaVexService call. This file: the type codes and headers the generated structs write and read, the
// binary protocol (its wire form is Thrift's binary format: big-endian numbers, length-prefixed UTF-8 strings,
// version-1 message headers), skipping a value nobody reads, and the protocol's error.
using System;
using System.Buffers.Binary;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
    /// <summary>A value's type code, as written before it on the wire (the codes the callers' structs use).</summary>
    public enum TType : byte
    {
        Stop = 0,
        Bool = 2,
        Double = 4,
        I16 = 6,
        I32 = 8,
        String = 11,
        Struct = 12,
        Map = 13,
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
        public TMessage(string name, TMessageType type, int seqid)
        {
            Name = name;
            Type = type;
            SeqID = seqid;
        }

        public string Name { get; }
        public TMessageType Type { get; }
        public int SeqID { get; }
    }

    /// <summary>A struct's header; its name is not written in the binary form.</summary>
    public struct TStruct
    {
        public TStruct(string name) { }
    }

    public struct TField
    {
        public string Name { get; set; }
        public TType Type { get; set; }
        public short ID { get; set; }
    }

    public struct TList
    {
        public TList(TType elementType, int count)
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; }
        public int Count { get; }
    }

    public struct TMap
    {
        public TMap(TType keyType, TType valueType, int count)
        {
            KeyType = keyType;
            ValueType = valueType;
            Count = count;
        }

        public TType KeyType { get; }
        public TType ValueType { get; }
        public int Count { get; }
    }

    /// <summary>A generated struct: it writes itself field by field and reads itself back.</summary>
    public interface TAbstractBase
    {
        void Write(TProtocol oprot);
    }

    public interface TBase : TAbstractBase
    {
        void Read(TProtocol iprot);
    }

    /// <summary>Data that doesn't fit what the reader expects (the generated structs throw it for a missing required field).</summary>
    public class TProtocolException : TException
    {
        public const int INVALID_DATA = 1;

        public TProtocolException(int kind, string message = "invalid data") : base(message) { }
    }

    /// <summary>
    /// Writes and reads the parts of a message over a transport, in the binary form: the only form the callers use,
    /// so it is written here and TBinaryProtocol only names it.
    /// </summary>
    public abstract class TProtocol : IDisposable
    {
        private const uint Version1 = 0x80010000;
        private readonly byte[] number = new byte[8];

        protected TProtocol(TTransport transport)
        {
            Transport = transport;
        }

        public TTransport Transport { get; }

        // The generated structs bracket their reading and writing with these two; this runtime sets no nesting limit.
        public void IncrementRecursionDepth() { }
        public void DecrementRecursionDepth() { }

        public void Dispose()
        {
            Transport.Close();
        }

        public void WriteMessageBegin(TMessage message)
        {
            WriteI32((int)(Version1 | (uint)message.Type));
            WriteString(message.Name);
            WriteI32(message.SeqID);
        }

        public void WriteFieldBegin(TField field)
        {
            WriteByte((byte)field.Type);
            WriteI16(field.ID);
        }

        public void WriteFieldStop()
        {
            WriteByte((byte)TType.Stop);
        }

        public void WriteListBegin(TList list)
        {
            WriteByte((byte)list.ElementType);
            WriteI32(list.Count);
        }

        public void WriteMapBegin(TMap map)
        {
            WriteByte((byte)map.KeyType);
            WriteByte((byte)map.ValueType);
            WriteI32(map.Count);
        }

        // Ends and struct headers have no bytes of their own in the binary form.
        public void WriteMessageEnd() { }
        public void WriteStructBegin(TStruct struc) { }
        public void WriteStructEnd() { }
        public void WriteFieldEnd() { }
        public void WriteListEnd() { }
        public void WriteMapEnd() { }

        public void WriteBool(bool b)
        {
            WriteByte(b ? (byte)1 : (byte)0);
        }

        public void WriteI16(short i16)
        {
            BinaryPrimitives.WriteInt16BigEndian(number, i16);
            Transport.Write(number, 0, 2);
        }

        public void WriteI32(int i32)
        {
            BinaryPrimitives.WriteInt32BigEndian(number, i32);
            Transport.Write(number, 0, 4);
        }

        public void WriteDouble(double d)
        {
            BinaryPrimitives.WriteInt64BigEndian(number, BitConverter.DoubleToInt64Bits(d));
            Transport.Write(number, 0, 8);
        }

        public void WriteString(string s)
        {
            WriteBinary(Encoding.UTF8.GetBytes(s));
        }

        public void WriteBinary(byte[] bytes)
        {
            WriteI32(bytes.Length);
            Transport.Write(bytes, 0, bytes.Length);
        }

        private void WriteByte(byte b)
        {
            number[0] = b;
            Transport.Write(number, 0, 1);
        }

        public TMessage ReadMessageBegin()
        {
            int header = ReadI32();
            if (((uint)header & 0xffff0000) != Version1)
                throw new TProtocolException(TProtocolException.INVALID_DATA, "a message header without version 1: " + header.ToString("x8"));
            string name = ReadString();
            return new TMessage(name, (TMessageType)(header & 0xff), ReadI32());
        }

        public TField ReadFieldBegin()
        {
            var field = new TField { Type = (TType)ReadByte() };
            if (field.Type != TType.Stop)
                field.ID = ReadI16();
            return field;
        }

        public TList ReadListBegin()
        {
            var elementType = (TType)ReadByte();
            return new TList(elementType, ReadCount());
        }

        public TMap ReadMapBegin()
        {
            var keyType = (TType)ReadByte();
            var valueType = (TType)ReadByte();
            return new TMap(keyType, valueType, ReadCount());
        }

        public void ReadMessageEnd() { }
        public TStruct ReadStructBegin() { return new TStruct(null); }
        public void ReadStructEnd() { }
        public void ReadFieldEnd() { }
        public void ReadListEnd() { }
        public void ReadMapEnd() { }

        public bool ReadBool()
        {
            return ReadByte() != 0;
        }

        public short ReadI16()
        {
            Transport.ReadAll(number, 0, 2);
            return BinaryPrimitives.ReadInt16BigEndian(number);
        }

        public int ReadI32()
        {
            Transport.ReadAll(number, 0, 4);
            return BinaryPrimitives.ReadInt32BigEndian(number);
        }

        public double ReadDouble()
        {
            Transport.ReadAll(number, 0, 8);
            return BitConverter.Int64BitsToDouble(BinaryPrimitives.ReadInt64BigEndian(number));
        }

        public string ReadString()
        {
            return Encoding.UTF8.GetString(ReadBinary());
        }

        public byte[] ReadBinary()
        {
            var bytes = new byte[ReadCount()];
            Transport.ReadAll(bytes, 0, bytes.Length);
            return bytes;
        }

        private byte ReadByte()
        {
            Transport.ReadAll(number, 0, 1);
            return number[0];
        }

        private int ReadCount()
        {
            int count = ReadI32();
            if (count < 0)
                throw new TProtocolException(TProtocolException.INVALID_DATA, "a length or count below zero: " + count);
            return count;
        }
    }

    public class TBinaryProtocol : TProtocol
    {
        public TBinaryProtocol(TTransport transport) : base(transport) { }
    }

    public static class TProtocolUtil
    {
        /// <summary>Reads past a value the reader has no field for (a field of another version, or a whole unread call).</summary>
        public static void Skip(TProtocol prot, TType type)
        {
            switch (type)
            {
                case TType.Bool: prot.ReadBool(); break;
                case TType.Double: prot.ReadDouble(); break;
                case TType.I16: prot.ReadI16(); break;
                case TType.I32: prot.ReadI32(); break;
                case TType.String: prot.ReadBinary(); break;
                case TType.Struct:
                    for (TField field = prot.ReadFieldBegin(); field.Type != TType.Stop; field = prot.ReadFieldBegin())
                        Skip(prot, field.Type);
                    break;
                case TType.List:
                    TList list = prot.ReadListBegin();
                    for (int i = 0; i < list.Count; i++)
                        Skip(prot, list.ElementType);
                    break;
                case TType.Map:
                    TMap map = prot.ReadMapBegin();
                    for (int i = 0; i < map.Count; i++)
                    {
                        Skip(prot, map.KeyType);
                        Skip(prot, map.ValueType);
                    }
                    break;
                default:
                    throw new TProtocolException(TProtocolException.INVALID_DATA, "a value of type code " + (int)type + ", which no caller writes");
            }
        }
    }
}
