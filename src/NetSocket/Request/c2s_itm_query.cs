/*
 * Encodes request 60104: a 32-bit itmid followed by a 24-bit cid, 56 bits in all after the leading
 * byte. This cid is always sent and has no presence bit. readbyte decodes neither field.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60104)]
	public class c2s_itm_query : Protocol_base
	{
		public const ushort t_msg_type = 60104;
		public uint itmid;
		public uint cid;

		public c2s_itm_query()
		{
			this.msg_type_ = 60104;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			m_stream.write_uint(this.itmid, 32);
			m_stream.write_uint(this.cid, 24);
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(104);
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
