/*
 * Encodes and decodes request 60109, whose body depends on tp. When tp is 0 nothing is packed, so
 * the body is only the leading byte. Otherwise tp goes in 4 bits, followed by a 4-bit awdid for tp
 * 2 or an 8-bit id for tp 3 and 4. readbyte uses the bits left in the buffer to tell these forms
 * apart.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60109)]
	public class c2s_dmis : Protocol_base
	{
		public const ushort t_msg_type = 60109;
		public uint tp;
		public uint awdid;
		public uint id;

		public c2s_dmis()
		{
			this.msg_type_ = 60109;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			// tp 1, or any tp above 4, sends only its 4 bits. tp 3 with id 200 gives 4 + 8 = 12
			// bits.
			if (this.tp > 0u)
			{
				m_stream.write_uint(this.tp, 4);
				if (this.tp == 2u)
				{
					m_stream.write_uint(this.awdid, 4);
				}
				else if (this.tp == 3u)
				{
					m_stream.write_uint(this.id, 8);
				}
				else if (this.tp == 4u)
				{
					m_stream.write_uint(this.id, 8);
				}
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(109);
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
			// In writebyte's form: nothing for tp 0, else tp and its field.
			if (buff.read_bits_available() >= 4)
			{
				// When fewer than 4 bits remain this is skipped, and tp keeps its prior value, 0
				// on a new object.
				this.tp = buff.read_uint(4);
				if (this.tp == 2u)
				{
					this.awdid = buff.read_uint(4);
				}
				else if (this.tp == 3u || this.tp == 4u)
				{
					this.id = buff.read_uint(8);
				}
			}
			return this;
		}
	}
}
