/*
 * Encodes and decodes request 60119: two optional settings, dir_join and memb_inv, each sent as a
 * presence bit plus, when present, one bool bit. writebyte and readbyte take them in the same
 * order, so the body is 2 to 4 bits.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60119)]
	public class c2s_team_setting : Protocol_base
	{
		public const ushort t_msg_type = 60119;
		public Cross.Variant dir_join;
		public Cross.Variant memb_inv;

		public c2s_team_setting()
		{
			this.msg_type_ = 60119;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			// A null variant sends only the false bit, so the receiver can tell unset from false.
			// Both set gives 4 bits.
			if (this.dir_join != null)
			{
				m_stream.write_bool(true);
				m_stream.write_bool(this.dir_join._bool);
			}
			else
			{
				m_stream.write_bool(false);
			}
			if (this.memb_inv != null)
			{
				m_stream.write_bool(true);
				m_stream.write_bool(this.memb_inv._bool);
			}
			else
			{
				m_stream.write_bool(false);
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(119);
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
			// A missing setting leaves its field unchanged, null on a new object, and a present
			// one is assigned from the bool read.
			if (buff.read_bool())
				dir_join = buff.read_bool();
			if (buff.read_bool())
				memb_inv = buff.read_bool();
			return this;
		}
	}
}
