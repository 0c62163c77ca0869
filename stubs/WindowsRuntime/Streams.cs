// Stand-in for Windows.Storage.Streams in the net10.0 build: a buffer over a byte array and the
// reader/writer that move bytes in and out of it. Only the members the parts call.
using System;
using System.IO;

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Capacity { get; }
        uint Length { get; set; }
    }

    sealed class ByteBuffer : IBuffer
    {
        internal ByteBuffer(byte[] bytes)
        {
            Bytes = bytes;
            Length = (uint)bytes.Length;
        }

        internal byte[] Bytes { get; }

        public uint Capacity
        {
            get { return (uint)Bytes.Length; }
        }

        /// <summary>
        /// Any length is accepted here, unlike Windows, where a length above Capacity is refused.
        /// </summary>
        public uint Length { get; set; }

        internal static byte[] Of(IBuffer buffer)
        {
            // Only buffers made by this stub's DataWriter pass this cast, while Windows reads any
            // IBuffer.
            var bytes = ((ByteBuffer)buffer).Bytes;
            return bytes.AsSpan(0, (int)buffer.Length).ToArray();
        }
    }

    public sealed class DataWriter : IDisposable
    {
        readonly MemoryStream stream = new MemoryStream();

        public void WriteBytes(byte[] value)
        {
            stream.Write(value, 0, value.Length);
        }

        public IBuffer DetachBuffer()
        {
            var buffer = new ByteBuffer(stream.ToArray());
            stream.SetLength(0);
            return buffer;
        }

        public void Dispose()
        {
            stream.Dispose();
        }
    }

    public sealed class DataReader : IDisposable
    {
        readonly byte[] bytes;
        int position;

        DataReader(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public static DataReader FromBuffer(IBuffer buffer)
        {
            return new DataReader(ByteBuffer.Of(buffer));
        }

        public void ReadBytes(byte[] value)
        {
            if (bytes.Length - position < value.Length)
            {
                throw new EndOfStreamException("The buffer holds fewer bytes than asked for.");
            }
            Array.Copy(bytes, position, value, 0, value.Length);
            position += value.Length;
        }

        public void Dispose()
        {
        }
    }
}
