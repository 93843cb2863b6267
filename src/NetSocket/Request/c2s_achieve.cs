/*
 * Encodes request 60106: a 4-bit tp, followed by a 10-bit id only when tp is 4. readbyte decodes
 * neither field.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60106)]
	public class c2s_achieve : Protocol_base
	{
		public const ushort t_msg_type = 60106;
		public uint tp;
		public uint id;

		public c2s_achieve()
		{
			this.msg_type_ = 60106;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			m_stream.write_uint(this.tp, 4);
			// Any other tp sends just its 4 bits and id is ignored. tp 4 with id 5 packs 4 + 10 =
			// 14 bits.
			if (this.tp == 4u)
			{
				m_stream.write_uint(this.id, 10);
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(106);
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
