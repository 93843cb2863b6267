/*
 * Encodes request 60103: a 16-bit id, three optional lists and two optional numbers. Each list is
 * sent as a presence bit, then a count and its items. cost_eqps uses a 4-bit count and 32-bit ids,
 * while cost_itms and rate_itms use a 6-bit count and pairs of a 32-bit id and a 10-bit cnt. batch
 * and rate_yb_id use -9999999 as unset, and otherwise a presence bit with 10 and 8 bits. readbyte
 * rebuilds the id, cost_eqps and cost_itms.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60103)]
	public class c2s_itm_merge : Protocol_base
	{
		public const ushort t_msg_type = 60103;
		public uint id;
		public List<uint> cost_eqps;
		public List<msg_modcnts> cost_itms;
		public List<msg_modcnts> rate_itms;
		public int batch = -9999999;
		public int rate_yb_id = -9999999;

		public c2s_itm_merge()
		{
			this.msg_type_ = 60103;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			m_stream.write_uint(this.id, 16);
			// cnt and i are reused by all three list blocks.
			int cnt = 0;
			int i = 0;
			// A null list sends one false bit, while an empty list sends true and a zero count, so
			// the two can be told apart. cost_eqps with 2 ids takes 1 + 4 + 64 = 69 bits.
			if (this.cost_eqps != null)
			{
				m_stream.write_bool(true);
				cnt = this.cost_eqps.Count;
				m_stream.write_uint((uint)cnt, 4);
				for (i = 0; i < cnt; i++)
				{
					m_stream.write_uint(this.cost_eqps[i], 32);
				}
			}
			else
			{
				m_stream.write_bool(false);
			}
			if (this.cost_itms != null)
			{
				m_stream.write_bool(true);
				cnt = this.cost_itms.Count;
				// Each item adds 42 bits, so 3 items make 1 + 6 + 126 = 133 bits.
				m_stream.write_uint((uint)cnt, 6);
				for (i = 0; i < cnt; i++)
				{
					m_stream.write_uint(this.cost_itms[i].id, 32);
					m_stream.write_uint(this.cost_itms[i].cnt, 10);
				}
			}
			else
			{
				m_stream.write_bool(false);
			}
			if (this.rate_itms != null)
			{
				m_stream.write_bool(true);
				cnt = this.rate_itms.Count;
				m_stream.write_uint((uint)cnt, 6);
				for (i = 0; i < cnt; i++)
				{
					m_stream.write_uint(this.rate_itms[i].id, 32);
					m_stream.write_uint(this.rate_itms[i].cnt, 10);
				}
			}
			else
			{
				m_stream.write_bool(false);
			}
			if (this.batch > -9999999)
			{
				m_stream.write_bool(true);
				m_stream.write_uint((uint)this.batch, 10);
			}
			else
			{
				m_stream.write_bool(false);
			}
			if (this.rate_yb_id > -9999999)
			{
				m_stream.write_bool(true);
				m_stream.write_uint((uint)this.rate_yb_id, 8);
			}
			else
			{
				m_stream.write_bool(false);
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(103);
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
			id = buff.read_uint(16);
			// Both lists are created even when their presence bit is false, so after readbyte they
			// are empty rather than null.
			cost_eqps = new List<uint>();
			// The count is read once and counted down, so items are added in the order writebyte
			// wrote them.
			if (buff.read_bool())
				for (uint n = buff.read_uint(4); n > 0; n--)
					cost_eqps.Add(buff.read_uint(32));
			cost_itms = new List<msg_modcnts>();
			// Within each pair, id is read before cnt, matching the write order.
			if (buff.read_bool())
				for (uint n = buff.read_uint(6); n > 0; n--)
					cost_itms.Add(new msg_modcnts { id = buff.read_uint(32), cnt = buff.read_uint(10) });
			return this;
		}
	}
}
