/*
 * Sends request 60094 with an empty bit body, so the packet is just the header and the leading
 * byte. readbyte reads nothing beyond the base.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60094)]
	public class c2s_get_dbmkt_itm : Protocol_base
	{
		public const ushort t_msg_type = 60094;

		public c2s_get_dbmkt_itm()
		{
			this.msg_type_ = 60094;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			// m_stream stays empty, so the header length is the leading byte, plus whatever
			// get_byte_size reports for the empty array, plus 2.
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(94);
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
