/*
 * Encodes request 60091: a 2-bit tp, then an optional cid as a presence bit and 24 bits, with
 * -9999999 marking cid unset. readbyte decodes nothing beyond the base.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60091)]
	public class c2s_get_meris : Protocol_base
	{
		public const ushort t_msg_type = 60091;
		public uint tp;
		public int cid = -9999999;

		public c2s_get_meris()
		{
			this.msg_type_ = 60091;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			m_stream.write_uint(this.tp, 2);
			// An unset cid gives 2 + 1 = 3 bits, and a set cid gives 2 + 1 + 24 = 27.
			if (this.cid > -9999999)
			{
				m_stream.write_bool(true);
				m_stream.write_uint((uint)this.cid, 24);
			}
			else
			{
				m_stream.write_bool(false);
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(91);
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
			return this;
		}
	}
}
