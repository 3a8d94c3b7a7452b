// Stand-in: the engine's stream of packed values (little-endian bytes) that network payloads are
// written to and read from.
using System;
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public class BitStream
    {
        public enum AccessMode
        {
            READ,
            WRITE,
        }

        private readonly List<byte> written = new List<byte>();
        private ArraySegment<byte> reading;
        private int position;

        public void Clear()
        {
            written.Clear();
            reading = default;
            position = 0;
        }

        public void WriteByte(byte value)
        {
            written.Add(value);
        }

        public void WriteInt(int value)
        {
            written.AddRange(BitConverter.GetBytes(value));
        }

        /// <summary>What has been written, as one payload.</summary>
        public ArraySegment<byte> Pack()
        {
            return new ArraySegment<byte>(written.ToArray());
        }

        /// <summary>Opens bytes from offset for reading (or, with WRITE, starts a new payload).</summary>
        public void OpenStream(ArraySegment<byte> bytes, int offset, AccessMode mode)
        {
            Clear();
            if (mode == AccessMode.READ)
            {
                reading = bytes;
                position = offset;
            }
        }

        public byte ReadByte()
        {
            if (position >= reading.Count)
                throw new InvalidOperationException("Read past the end of the stream");
            return reading[position++];
        }

        public int ReadInt()
        {
            int value = 0;
            for (int i = 0; i < 4; i++)
                value |= ReadByte() << (8 * i);
            return value;
        }
    }
}
