// Stand-in for SilentOrbit's protocol buffers runtime (ProtocolParser, Key, ProtocolBufferException):
// the varint, key and length-delimited reading and writing that GameState's generated code calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SilentOrbit.ProtocolBuffers
{
    public class ProtocolBufferException : Exception
    {
        public ProtocolBufferException(string message) : base(message) { }
    }

    public class Key
    {
        public uint Field { get; set; }
        public Wire WireType { get; set; }

        public Key(uint field, Wire wireType)
        {
            Field = field;
            WireType = wireType;
        }
    }

    /// <summary>Hands out empty streams; a stream popped while another is still out is a different one.</summary>
    public class AllocationStack : MemoryStreamStack
    {
        readonly Stack<MemoryStream> free = new Stack<MemoryStream>();

        /// <summary>
        /// Reuses the streams handed back by Push and empties them here, whereas SilentOrbit's
        /// AllocationStack makes a new stream on every Pop.
        /// </summary>
        public MemoryStream Pop()
        {
            MemoryStream stream = free.Count > 0 ? free.Pop() : new MemoryStream();
            stream.SetLength(0);
            return stream;
        }

        public void Push(MemoryStream stream)
        {
            free.Push(stream);
        }

        public void Dispose()
        {
            free.Clear();
        }
    }

    public static class ProtocolParser
    {
        public static MemoryStreamStack Stack = new AllocationStack();

        public static ulong ReadUInt64(Stream stream)
        {
            ulong value = 0;
            for (int shift = 0; shift < 70; shift += 7)
            {
                int b = stream.ReadByte();
                if (b < 0)
                    throw new EndOfStreamException();
                value |= (ulong)(b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                    return value;
            }
            throw new ProtocolBufferException("Got larger VarInt than 64 bit unsigned");
        }

        public static uint ReadUInt32(Stream stream)
        {
            return (uint)ReadUInt64(stream);
        }

        /// <summary>
        /// Any nonzero varint reads as true here, whereas SilentOrbit reads a single byte and
        /// throws on any value other than 0 or 1.
        /// </summary>
        public static bool ReadBool(Stream stream)
        {
            return ReadUInt64(stream) != 0;
        }

        public static byte[] ReadBytes(Stream stream)
        {
            int length = (int)ReadUInt32(stream);
            byte[] buffer = new byte[length];
            int read = 0;
            while (read < length)
            {
                int r = stream.Read(buffer, read, length - read);
                if (r <= 0)
                    throw new ProtocolBufferException("Expected " + (length - read) + " got " + read);
                read += r;
            }
            return buffer;
        }

        public static string ReadString(Stream stream)
        {
            return Encoding.UTF8.GetString(ReadBytes(stream));
        }

        /// <summary>Finishes reading a key whose first byte has already been read.</summary>
        public static Key ReadKey(byte firstByte, Stream stream)
        {
            ulong value = (ulong)(firstByte & 0x7F);
            if ((firstByte & 0x80) != 0)
                value |= ReadUInt64(stream) << 7;
            return new Key((uint)(value >> 3), (Wire)(value & 7));
        }

        public static void SkipKey(Stream stream, Key key)
        {
            switch (key.WireType)
            {
                case Wire.Varint:
                    ReadUInt64(stream);
                    return;
                case Wire.Fixed64:
                    stream.Seek(8, SeekOrigin.Current);
                    return;
                case Wire.Fixed32:
                    stream.Seek(4, SeekOrigin.Current);
                    return;
                case Wire.LengthDelimited:
                    stream.Seek(ReadUInt32(stream), SeekOrigin.Current);
                    return;
                default:
                    throw new ProtocolBufferException("Unknown wire type: " + key.WireType);
            }
        }

        public static void WriteUInt64(Stream stream, ulong value)
        {
            while (value > 0x7F)
            {
                stream.WriteByte((byte)(value & 0x7F | 0x80));
                value >>= 7;
            }
            stream.WriteByte((byte)value);
        }

        public static void WriteUInt32(Stream stream, uint value)
        {
            WriteUInt64(stream, value);
        }

        public static void WriteBool(Stream stream, bool value)
        {
            stream.WriteByte(value ? (byte)1 : (byte)0);
        }

        public static void WriteBytes(Stream stream, byte[] value)
        {
            WriteUInt32(stream, (uint)value.Length);
            stream.Write(value, 0, value.Length);
        }
    }
}
