/*
 * Encodes request 60110, which carries only a mission id in 15 bits after the leading byte, inside
 * the same header framing. readbyte mirrors it: after the base read it takes the same 15 bits back
 * into misid.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60110)]
	public class c2s_accept_mis : Protocol_base
	{
		public const ushort t_msg_type = 60110;
		public uint misid;

		public c2s_accept_mis()
		{
			this.msg_type_ = 60110;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			// 15 bits hold ids 0 to 32767, and readbyte must use this same width to stay in step.
			m_stream.write_uint(this.misid, 15);
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(110);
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
			return this;
		}
	}
}
