/*
 * Encodes the client request with message type 60115: a mission id and an optional tp, packed bit
 * by bit into a BitsArray. The packet is a two-byte header from make_rpc_pkg_header, then one
 * leading byte, then the packed bits. readbyte decodes none of these fields.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60115)]
	public class c2s_abord_mis : Protocol_base
	{
		public const ushort t_msg_type = 60115;
		public uint misid;
		public int tp = -9999999;

		public c2s_abord_mis()
		{
			this.msg_type_ = 60115;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			m_stream.write_uint(this.misid, 16);
			// tp defaults to -9999999, which marks it unset. Any larger value writes a true flag
			// and 4 bits, so tp 3 gives 16 + 1 + 4 = 21 bits, while an unset tp gives 17.
			if (this.tp > -9999999)
			{
				m_stream.write_bool(true);
				m_stream.write_uint((uint)this.tp, 4);
			}
			else
			{
				m_stream.write_bool(false);
			}
			MemoryStream tmp = new MemoryStream();
			// Only the first of the four bytes from GetBytes is copied, so the leading byte is the
			// low byte of 115 on a little-endian machine.
			byte[] t_buff = System.BitConverter.GetBytes(115);
			tmp.Write(t_buff, 0, 1);
			tmp.Write(m_stream.byte_ary, 0, (int)m_stream.get_byte_size());
			t_buff = tmp.ToArray();
			// The length given to the header counts the leading byte, the packed bytes and the 2
			// header bytes themselves, and the result is cast to ushort before writing.
			ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((uint)(t_buff.Length + 2), 0u));
			ms.WriteBytes(t_buff);
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}
}
