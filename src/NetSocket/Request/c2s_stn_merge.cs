/*
 * Encodes request 60101 in one of two forms chosen by a 1-bit batch. batch 1 sends frmlvl, tolvl
 * and stntp in 4 bits each. batch 0 sends cnt in 3 bits, then a 3-bit count and each stnid in 32
 * bits. readbyte decodes none of these fields.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60101)]
	public class c2s_stn_merge : Protocol_base
	{
		public const ushort t_msg_type = 60101;
		public uint batch;
		public uint frmlvl;
		public uint tolvl;
		public uint stntp;
		public uint cnt;
		public List<uint> stnids;

		public c2s_stn_merge()
		{
			this.msg_type_ = 60101;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			// Any batch value other than 1 takes the list form here.
			m_stream.write_uint(this.batch, 1);
			if (this.batch == 1u)
			{
				m_stream.write_uint(this.frmlvl, 4);
				m_stream.write_uint(this.tolvl, 4);
				m_stream.write_uint(this.stntp, 4);
			}
			else
			{
				m_stream.write_uint(this.cnt, 3);
				int stnidsCnt = this.stnids.Count;
				// stnids must be set in the list form, and the 3-bit count covers 0 to 7 ids. Two
				// ids give 1 + 3 + 3 + 64 = 71 bits.
				m_stream.write_uint((uint)stnidsCnt, 3);
				for (int i = 0; i < stnidsCnt; i++)
				{
					m_stream.write_uint(this.stnids[i], 32);
				}
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(101);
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
