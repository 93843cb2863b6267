using System;
using System.IO;
using System.Text;

namespace NetSocket
{
    /// <summary>
    /// Little-endian byte stream: the Write* calls append to the stream and OutByte returns what
    /// was written; the Read* calls read a buffer that the caller passes in, from position on.
    /// Little-endian puts the low byte of a header first, so the kind bits are in the first byte.
    /// Strings are UTF-8 and end with a 0 byte.
    /// </summary>
    public class MsgStream
    {
        private MemoryStream _out = new MemoryStream();
        private int _pos = 0;

        public int position
        {
            get => _pos;
            set => _pos = value;
        }

        public int bytesAvailable(int length)
        {
            return length - _pos;
        }

        public void WriteByte(int b)
        {
            _out.WriteByte((byte)b);
        }

        public void WriteBytes(UInt16 v)
        {
            WriteBytes(BitConverter.GetBytes(v));
        }

        public void WriteBytes(uint v)
        {
            WriteBytes(BitConverter.GetBytes(v));
        }

        public void WriteBytes(byte[] data)
        {
            _out.Write(data, 0, data.Length);
        }

        public void WriteBytesText(string text)
        {
            WriteBytes(Encoding.UTF8.GetBytes(text));
        }

        public byte[] OutByte()
        {
            return _out.ToArray();
        }

        public void Read(byte[] buff, ref byte v)
        {
            v = buff[_pos];
            _pos += 1;
        }

        public void Read(byte[] buff, ref ushort v)
        {
            v = BitConverter.ToUInt16(buff, _pos);
            _pos += 2;
        }

        public void Read(byte[] buff, ref uint v)
        {
            v = BitConverter.ToUInt32(buff, _pos);
            _pos += 4;
        }

        /// <summary>
        /// Reads up to the 0 byte and past it; without one, the rest of the buffer is the string.
        /// </summary>
        public void ReadStr(byte[] buff, ref string v)
        {
            int end = Array.IndexOf(buff, (byte)0, _pos);
            if (end < 0)
                end = buff.Length;
            v = Encoding.UTF8.GetString(buff, _pos, end - _pos);
            _pos = Math.Min(end + 1, buff.Length);
        }
    }
}
