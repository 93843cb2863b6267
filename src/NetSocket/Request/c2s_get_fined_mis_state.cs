/*
 * Encodes request 60112: a count of mission ids in 5 bits, followed by each id in 15 bits. misids
 * must be set before writebyte, as its Count is read directly. readbyte decodes nothing.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60112)]
	public class c2s_get_fined_mis_state : Protocol_base
	{
		public const ushort t_msg_type = 60112;
		public List<uint> misids;

		public c2s_get_fined_mis_state()
		{
			this.msg_type_ = 60112;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			int misidsCnt = this.misids.Count;
			int i = 0;
			// 5 bits hold counts 0 to 31. Three ids give 5 + 3 × 15 = 50 bits.
			m_stream.write_uint((uint)misidsCnt, 5);
			for (i = 0; i < misidsCnt; i++)
			{
				m_stream.write_uint(this.misids[i], 15);
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(112);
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
