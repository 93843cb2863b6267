using System;
using System.IO;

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
		/// An rpc frame: the 2-byte header, the command byte and the bits.
		/// </summary>
		public static byte[] pack_rpc(uint cmd, BitsArray ba)
		{
			MemoryStream body = new MemoryStream();
			body.WriteByte((byte)cmd);
			body.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			MsgStream ms = new MsgStream();
			ms.WriteBytes((UInt16)Protocol_base.make_rpc_pkg_header((uint)body.Length + 2, 0));
			ms.WriteBytes(body.ToArray());
			return ms.OutByte();
		}
	}
}
