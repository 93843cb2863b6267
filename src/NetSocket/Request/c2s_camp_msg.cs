/*
 * Encodes and decodes request 60096: an 8-bit tp and, only for tp 2, a 4-bit camp and a 2-bit
 * is_rand. writebyte and readbyte test the same tp value, so the two stay in step.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60096)]
	public class c2s_camp_msg : Protocol_base
	{
		public const ushort t_msg_type = 60096;
		public uint tp;
		public uint camp;
		public uint is_rand;

		public c2s_camp_msg()
		{
			this.msg_type_ = 60096;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			m_stream.write_uint(this.tp, 8);
			// tp 2 packs 8 + 4 + 2 = 14 bits, and every other tp sends its 8 bits alone.
			if (this.tp == 2u)
			{
				m_stream.write_uint(this.camp, 4);
				m_stream.write_uint(this.is_rand, 2);
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(96);
			tmp.Write(t_buff, 0, 1);
			tmp.Write(m_stream.byte_ary, 0, (int)m_stream.get_byte_size());
			t_buff = tmp.ToArray();
			ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((uint)(t_buff.Length + 2), 0u));
			ms.WriteBytes(t_buff);
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			tp = buff.read_uint(8);
			// camp and is_rand are left untouched when tp is not 2.
			if (tp == 2u)
			{
				camp = buff.read_uint(4);
				is_rand = buff.read_uint(2);
			}
			return this;
		}
	}
}
