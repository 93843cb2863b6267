/*
 * Encodes request 60102: two optional ids, stnid and taritmid, each as a presence bit plus 32
 * bits, then three required 32-bit equipment ids. Both optionals use -9999999 as the unset marker.
 * readbyte decodes none of these fields.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60102)]
	public class c2s_eqp_merge : Protocol_base
	{
		public const ushort t_msg_type = 60102;
		public uint eqpid1;
		public uint eqpid2;
		public uint eqpid3;
		public int stnid = -9999999;
		public int taritmid = -9999999;

		public c2s_eqp_merge()
		{
			this.msg_type_ = 60102;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			// The optional fields come first, so a reader must check both presence bits before it
			// can find eqpid1. With both set the body is 1 + 32 + 1 + 32 + 96 = 162 bits.
			if (this.stnid > -9999999)
			{
				m_stream.write_bool(true);
				m_stream.write_uint((uint)this.stnid, 32);
			}
			else
			{
				m_stream.write_bool(false);
			}
			if (this.taritmid > -9999999)
			{
				m_stream.write_bool(true);
				m_stream.write_uint((uint)this.taritmid, 32);
			}
			else
			{
				m_stream.write_bool(false);
			}
			m_stream.write_uint(this.eqpid1, 32);
			m_stream.write_uint(this.eqpid2, 32);
			m_stream.write_uint(this.eqpid3, 32);
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(102);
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
