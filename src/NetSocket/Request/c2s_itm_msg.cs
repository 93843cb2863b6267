/*
 * Encodes and decodes request 60095: an 8-bit tp, then day in 8 bits only when day is above 0. No
 * bit marks whether day was sent, so the reader relies on how many bits remain.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60095)]
	public class c2s_itm_msg : Protocol_base
	{
		public const ushort t_msg_type = 60095;
		public uint tp;
		public uint day;

		public c2s_itm_msg()
		{
			this.msg_type_ = 60095;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			m_stream.write_uint(this.tp, 8);
			// day 0 is not sent, and a day above 255 does not fit in 8 bits. tp 1 with day 7 packs
			// 16 bits; with day 0 it packs just 8.
			if (this.day > 0u)
			{
				m_stream.write_uint(this.day, 8);
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(95);
			tmp.Write(t_buff, 0, 1);
			tmp.Write(m_stream.byte_ary, 0, (int)m_stream.get_byte_size());
			t_buff = tmp.ToArray();
			ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((uint)(t_buff.Length + 2), 0u));
			ms.WriteBytes(t_buff);
			return ms.OutByte();
		}

		/// <summary>
		/// The server's side: tp, and the day when writebyte wrote one.
		/// </summary>
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			tp = buff.read_uint(8);
			// If fewer than 8 bits are left, day keeps its prior value, 0 on a new object.
			if (buff.read_bits_available() >= 8)
				day = buff.read_uint(8);
			return this;
		}
	}
}
