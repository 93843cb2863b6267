/*
 * Encodes and decodes request 60100, whose layout is chosen by a 6-bit tp written first. Each tp
 * value selects its own fields with fixed bit widths, and readbyte tests tp against the same
 * values to fill the fields back in. cid is optional, sent as a presence bit plus 24 bits, and
 * bslvl is optional as a presence bit plus one bool bit. A tp that matches no branch sends only
 * its 6 bits.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60100)]
	public class c2s_award : Protocol_base
	{
		public const ushort t_msg_type = 60100;
		public uint tp;
		public uint lw;
		public uint begin_idx;
		public uint end_idx;
		public bool awd;
		public uint id;
		public uint day;
		public bool vip;
		public bool vip_flag;
		public uint ltpid;
		public uint recallexp_idx;
		public uint recalltp;
		public uint ybget;
		public uint lvl;
		public uint gid;
		public uint finger;
		public bool ybwin;
		public uint maxid;
		public uint subtp;
		public uint scnt;
		public uint anewday;
		public uint awdid;
		public uint misid;
		public uint mapid;
		public Cross.Variant bslvl;
		/// <summary>
		/// cid defaults to -9999999, meaning absent. Every branch that carries it (tp 3, 4, 29 and
		/// 30) writes a presence bit and, when set, 24 bits.
		/// </summary>
		public int cid = -9999999;

		public c2s_award()
		{
			this.msg_type_ = 60100;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			// 6 bits allow tp up to 63, but the branches below only test values up to 30.
			m_stream.write_uint(this.tp, 6);
			if (this.tp == 3u)
			{
				// For tp 3 the order is the cid flag, the bslvl flag, then lw in 1 bit and two
				// 8-bit indices. With cid 7 and bslvl unset this is 6 + 1 + 24 + 1 + 1 + 8 + 8 =
				// 49 bits.
				if (this.cid > -9999999)
				{
					m_stream.write_bool(true);
					m_stream.write_uint((uint)this.cid, 24);
				}
				else
				{
					m_stream.write_bool(false);
				}
				if (this.bslvl != null)
				{
					m_stream.write_bool(true);
					// Only the variant's _bool is sent, so bslvl carries a single bit when
					// present.
					m_stream.write_bool(this.bslvl._bool);
				}
				else
				{
					m_stream.write_bool(false);
				}
				m_stream.write_uint(this.lw, 1);
				m_stream.write_uint(this.begin_idx, 8);
				m_stream.write_uint(this.end_idx, 8);
			}
			if (this.tp == 4u)
			{
				// For tp 4, awd comes before the optional cid, unlike tp 3, where cid leads.
				m_stream.write_bool(this.awd);
				if (this.cid > -9999999)
				{
					m_stream.write_bool(true);
					m_stream.write_uint((uint)this.cid, 24);
				}
				else
				{
					m_stream.write_bool(false);
				}
			}
			if (this.tp == 5u)
			{
				// tp 5, 14 and 18 each send id in 8 bits, while tp 28 sends it in only 5.
				m_stream.write_uint(this.id, 8);
			}
			if (this.tp == 6u)
			{
				m_stream.write_uint(this.day, 6);
				// vip is written only when vip_flag is true, and no bit marks whether it was sent.
				if (this.vip_flag)
				{
					m_stream.write_bool(this.vip);
				}
			}
			// tp 7 and 8 share one layout, a 12-bit ltpid, and so do tp 25 to 27 further down.
			if (this.tp == 7u || this.tp == 8u)
			{
				m_stream.write_uint(this.ltpid, 12);
			}
			if (this.tp == 10u)
			{
				m_stream.write_uint(this.recallexp_idx, 2);
				m_stream.write_uint(this.recalltp, 2);
				m_stream.write_uint(this.ybget, 1);
			}
			if (this.tp == 12u)
			{
				m_stream.write_uint(this.lvl, 2);
				m_stream.write_uint(this.gid, 2);
			}
			if (this.tp == 13u)
			{
				m_stream.write_uint(this.finger, 2);
				m_stream.write_bool(this.ybwin);
			}
			if (this.tp == 14u)
			{
				m_stream.write_uint(this.id, 8);
			}
			if (this.tp == 15u)
			{
				m_stream.write_uint(this.maxid, 24);
			}
			if (this.tp == 16u)
			{
				// subtp takes 3 bits. Only subtp 1 adds scnt and only subtp 3 adds anewday, each
				// in 5 bits, so any other subtp sends 6 + 3 = 9 bits.
				m_stream.write_uint(this.subtp, 3);
				if (this.subtp == 1u)
				{
					m_stream.write_uint(this.scnt, 5);
				}
				if (this.subtp == 3u)
				{
					m_stream.write_uint(this.anewday, 5);
				}
			}
			if (this.tp == 18u)
			{
				m_stream.write_uint(this.id, 8);
			}
			if (this.tp == 22u)
			{
				m_stream.write_uint(this.awdid, 5);
			}
			if (this.tp == 23u)
			{
				m_stream.write_uint(this.misid, 16);
			}
			if (this.tp == 24u)
			{
				m_stream.write_uint(this.mapid, 12);
			}
			if (this.tp == 25u || this.tp == 26u || this.tp == 27u)
			{
				m_stream.write_uint(this.ltpid, 12);
			}
			if (this.tp == 28u)
			{
				m_stream.write_uint(this.id, 5);
			}
			// tp 29 and 30 send ltpid and then the optional cid: 6 + 12 + 1 = 19 bits without cid,
			// 43 with it.
			if (this.tp == 29u || this.tp == 30u)
			{
				m_stream.write_uint(this.ltpid, 12);
				if (this.cid > -9999999)
				{
					m_stream.write_bool(true);
					m_stream.write_uint((uint)this.cid, 24);
				}
				else
				{
					m_stream.write_bool(false);
				}
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(100);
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
			// Optional fields are read only when their presence bit is true. An absent cid or
			// bslvl keeps the value the field already held, which is -9999999 or null on a new
			// object.
			this.tp = buff.read_uint(6);
			if (this.tp == 3u)
			{
				if (buff.read_bool())
					this.cid = (int)buff.read_uint(24);
				if (buff.read_bool())
					this.bslvl = new Cross.Variant(buff.read_bool());
				this.lw = buff.read_uint(1);
				this.begin_idx = buff.read_uint(8);
				this.end_idx = buff.read_uint(8);
			}
			if (this.tp == 4u)
			{
				this.awd = buff.read_bool();
				if (buff.read_bool())
					this.cid = (int)buff.read_uint(24);
			}
			// tp 5, 14 and 18 are grouped because each sends id in 8 bits. tp 28 reads id in 5
			// bits below.
			if (this.tp == 5u || this.tp == 14u || this.tp == 18u)
				this.id = buff.read_uint(8);
			if (this.tp == 6u)
			{
				this.day = buff.read_uint(6);
			}
			if (this.tp == 7u || this.tp == 8u || this.tp == 25u || this.tp == 26u || this.tp == 27u)
				this.ltpid = buff.read_uint(12);
			if (this.tp == 10u)
			{
				this.recallexp_idx = buff.read_uint(2);
				this.recalltp = buff.read_uint(2);
				this.ybget = buff.read_uint(1);
			}
			if (this.tp == 12u)
			{
				this.lvl = buff.read_uint(2);
				this.gid = buff.read_uint(2);
			}
			if (this.tp == 13u)
			{
				this.finger = buff.read_uint(2);
				this.ybwin = buff.read_bool();
			}
			if (this.tp == 15u)
				this.maxid = buff.read_uint(24);
			if (this.tp == 16u)
			{
				this.subtp = buff.read_uint(3);
				if (this.subtp == 1u)
					this.scnt = buff.read_uint(5);
				if (this.subtp == 3u)
					this.anewday = buff.read_uint(5);
			}
			if (this.tp == 22u)
				this.awdid = buff.read_uint(5);
			if (this.tp == 23u)
				this.misid = buff.read_uint(16);
			if (this.tp == 24u)
				this.mapid = buff.read_uint(12);
			if (this.tp == 28u)
				this.id = buff.read_uint(5);
			if (this.tp == 29u || this.tp == 30u)
			{
				this.ltpid = buff.read_uint(12);
				if (buff.read_bool())
					this.cid = (int)buff.read_uint(24);
			}
			return this;
		}
	}
}
