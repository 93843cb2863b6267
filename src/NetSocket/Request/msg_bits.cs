using System;
using System.IO;
using Ionic.Zlib;

namespace NetSocket.Request
{
	/// <summary>
	/// The bits of the payload classes that the rpc messages carry, one writer and one reader each,
	/// in the form of the messages: a presence bit before each reference field and each int that
	/// holds -9999999 for "not sent"; a list is a 10-bit count and its entries.
	/// </summary>
	public static partial class msg_bits
	{
		/// <summary>
		/// An rpc frame: the 2-byte header, the command byte and the bits; zlib-compressed (the header's bit 5) when
		/// the frame would pass the header's 13-bit length, as Connection.SplitFrames takes it.
		/// </summary>
		public static byte[] pack_rpc(uint cmd, BitsArray ba)
		{
			MemoryStream body = new MemoryStream();
			body.WriteByte((byte)cmd);
			body.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] data = body.ToArray();
			uint comp = data.Length + 2 > 0x1FFF ? 1u : 0u;
			if (comp == 1)
				data = ZlibStream.CompressBuffer(data);
			MsgStream ms = new MsgStream();
			ms.WriteBytes((UInt16)Protocol_base.make_rpc_pkg_header((uint)data.Length + 2, comp));
			ms.WriteBytes(data);
			return ms.OutByte();
		}
	}
}
