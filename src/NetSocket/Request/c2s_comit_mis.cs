/*
 * Encodes and decodes request 60111: a 15-bit mission id, then the one-bit flags double_awd and
 * cost_bndyb, 17 bits in all. readbyte reads the three values back in the order writebyte wrote
 * them.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60111)]
	public class c2s_comit_mis : Protocol_base
	{
		public const ushort t_msg_type = 60111;
		public uint misid;
		public bool double_awd;
		public bool cost_bndyb;

		public c2s_comit_mis()
		{
			this.msg_type_ = 60111;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			m_stream.write_uint(this.misid, 15);
			// Nothing labels the two flags, so swapping these writes would swap them on the
			// reading side.
			m_stream.write_bool(this.double_awd);
			m_stream.write_bool(this.cost_bndyb);
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(111);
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
			this.misid = buff.read_uint(15);
			this.double_awd = buff.read_bool();
			this.cost_bndyb = buff.read_bool();
			return this;
		}
	}
}
