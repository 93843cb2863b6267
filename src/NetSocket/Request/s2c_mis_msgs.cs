/*
 * Carries the server-to-client mission and award messages between objects and bit streams. They
 * cover repeatable and daily mission state, accept and hand-in results, progress updates, mission
 * lines, tower state and a wide award reply. Each writebyte serializes its fields into a fresh
 * BitsArray in a fixed order and bit width, then passes it to msg_bits.pack_rpc with the type
 * number less 50000. Each readbyte reads the same sequence back, so both must change together.
 * Optional parts sit behind a presence bit and lists behind a count; the msg_bits partial at the
 * end adds the writer and reader for the tower's nested line entry.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(50108)]
	public class s2c_rmis_res : Protocol_base
	{
		public const ushort t_msg_type = 50108;
		/// <summary>A repeatable kind's state for the player: its id, the mission it gives now, the day's done count, its quality.</summary>
		public uint rmis;
		public uint misid;
		public uint fincnt;
		public uint qual;
		/// <summary>Or the state of a set of kinds (the clan's tasks): its id, each kind's taken and handed-in mission, when it is drawn anew.</summary>
		public uint rmisarryid;
		public List<msg_rmisarry> rmisarry;
		public uint next_reflush_tm;

		public s2c_rmis_res()
		{
			msg_type_ = 50108;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// rmis and misid take 16 bits each (0 to 65535), fincnt takes 8 (0 to 255) and qual
			// takes 4 (0 to 15); these four are sent on every message.
			ba.write_uint(rmis, 16);
			ba.write_uint(misid, 16);
			ba.write_uint(fincnt, 8);
			ba.write_uint(qual, 4);
			// One presence bit covers the whole set block: rmisarryid and next_reflush_tm are
			// written only when rmisarry is not null, so setting them alone sends nothing.
			ba.write_bool(rmisarry != null);
			if (rmisarry != null)
			{
				ba.write_uint(rmisarryid, 16);
				ba.write_uint(next_reflush_tm, 32);
				// The entry count has only 4 bits, so at most 15 kinds fit in one set.
				ba.write_uint((uint)rmisarry.Count, 4);
				// Each entry is written inline as three 16-bit fields rather than through a
				// msg_bits helper, and the reader's initializer must keep the same order: rmis_id,
				// acpmis, finmis.
				foreach (msg_rmisarry a in rmisarry)
				{
					ba.write_uint(a.rmis_id, 16);
					ba.write_uint(a.acpmis, 16);
					ba.write_uint(a.finmis, 16);
				}
			}
			return msg_bits.pack_rpc(108, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			rmis = buff.read_uint(16);
			misid = buff.read_uint(16);
			fincnt = buff.read_uint(8);
			qual = buff.read_uint(4);
			if (buff.read_bool())
			{
				// The id and time are read ahead of the count, matching the writer.
				rmisarryid = buff.read_uint(16);
				next_reflush_tm = buff.read_uint(32);
				rmisarry = new List<msg_rmisarry>();
				for (uint n = buff.read_uint(4); n > 0; n--)
					rmisarry.Add(new msg_rmisarry { rmis_id = buff.read_uint(16), acpmis = buff.read_uint(16), finmis = buff.read_uint(16) });
			}
			return this;
		}
	}

	/// <summary>
	/// Daily missions: the accepted and finished ids, the progress, and the one asked about with
	/// its count.
	/// </summary>
	[MessagePortalAttribute(50109)]
	public class s2c_dmis_res : Protocol_base
	{
		public const ushort t_msg_type = 50109;
		public List<uint> acp_ids;
		public List<uint> fin_ids;
		public List<prog> prog;
		public uint id;
		public uint cnt;

		public s2c_dmis_res()
		{
			msg_type_ = 50109;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// acp_ids, fin_ids and prog each have a presence bit and a 10-bit count, and each
			// mission id takes 16 bits.
			ba.write_bool(acp_ids != null);
			if (acp_ids != null)
			{
				ba.write_uint((uint)acp_ids.Count, 10);
				foreach (uint e0 in acp_ids)
					ba.write_uint(e0, 16);
			}
			ba.write_bool(fin_ids != null);
			if (fin_ids != null)
			{
				ba.write_uint((uint)fin_ids.Count, 10);
				foreach (uint e0 in fin_ids)
					ba.write_uint(e0, 16);
			}
			ba.write_bool(prog != null);
			if (prog != null)
			{
				ba.write_uint((uint)prog.Count, 10);
				foreach (prog e0 in prog)
					msg_bits.write_prog(ba, e0);
			}
			// id and cnt always follow the three lists; cnt has 10 bits, so it ranges 0 to 1023.
			ba.write_uint(id, 16);
			ba.write_uint(cnt, 10);
			return msg_bits.pack_rpc(109, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
			{
				acp_ids = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					acp_ids.Add(buff.read_uint(16));
			}
			if (buff.read_bool())
			{
				fin_ids = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					fin_ids.Add(buff.read_uint(16));
			}
			if (buff.read_bool())
			{
				prog = new List<prog>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					prog.Add(msg_bits.read_prog(buff));
			}
			id = buff.read_uint(16);
			cnt = buff.read_uint(10);
			return this;
		}
	}

	[MessagePortalAttribute(50110)]
	public class s2c_accept_mis_res : Protocol_base
	{
		public const ushort t_msg_type = 50110;
		public int res;
		public misacept mis;

		public s2c_accept_mis_res()
		{
			msg_type_ = 50110;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// res comes first and mis is sent only when present, so a reply may carry a result
			// code with no mission record.
			ba.write_int(res, 16);
			ba.write_bool(mis != null);
			if (mis != null)
				msg_bits.write_misacept(ba, mis);
			return msg_bits.pack_rpc(110, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			if (buff.read_bool())
				mis = msg_bits.read_misacept(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50111)]
	public class s2c_comit_mis_res : Protocol_base
	{
		public const ushort t_msg_type = 50111;
		public int res;
		public uint misid;

		public s2c_comit_mis_res()
		{
			msg_type_ = 50111;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			// misid is always sent in 16 bits, whatever res holds.
			ba.write_uint(misid, 16);
			return msg_bits.pack_rpc(111, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			misid = buff.read_uint(16);
			return this;
		}
	}

	/// <summary>
	/// A taken mission's progress changed (a monster of its goal killed): its record as it is now.
	/// </summary>
	[MessagePortalAttribute(50112)]
	public class s2c_mis_data_modify : Protocol_base
	{
		public const ushort t_msg_type = 50112;
		public misacept mis;

		public s2c_mis_data_modify()
		{
			msg_type_ = 50112;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// When mis is null, the message carries only the false presence bit.
			ba.write_bool(mis != null);
			if (mis != null)
				msg_bits.write_misacept(ba, mis);
			return msg_bits.pack_rpc(112, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
				mis = msg_bits.read_misacept(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50114)]
	public class s2c_get_mis_line_state_res : Protocol_base
	{
		public const ushort t_msg_type = 50114;
		public List<uint> misline;

		public s2c_get_mis_line_state_res()
		{
			msg_type_ = 50114;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_bool(misline != null);
			if (misline != null)
			{
				ba.write_uint((uint)misline.Count, 10);
				// Each mission line value is written in 16 bits.
				foreach (uint e0 in misline)
					ba.write_uint(e0, 16);
			}
			return msg_bits.pack_rpc(114, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
			{
				misline = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					misline.Add(buff.read_uint(16));
			}
			return this;
		}
	}

	[MessagePortalAttribute(50116)]
	public class s2c_lvlmis_changed : Protocol_base
	{
		public const ushort t_msg_type = 50116;

		public s2c_lvlmis_changed()
		{
			msg_type_ = 50116;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// There is no payload: the message type alone is the signal.
			return msg_bits.pack_rpc(116, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	/// <summary>
	/// The tower: the chapter and floor reached, whether it is entered, and the resets left.
	/// </summary>
	[MessagePortalAttribute(50117)]
	public class s2c_get_lvlmis_res : Protocol_base
	{
		public const ushort t_msg_type = 50117;
		public uint chapter;
		public uint idx;
		public uint maxidx;
		public bool is_enter;
		public int reset_cnt;
		public int can_buy_reset_cnt;
		public List<mislineC> misline;

		public s2c_get_lvlmis_res()
		{
			msg_type_ = 50117;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// chapter, idx and maxidx have 6 bits each, so each ranges 0 to 63.
			ba.write_uint(chapter, 6);
			ba.write_uint(idx, 6);
			ba.write_uint(maxidx, 6);
			ba.write_bool(is_enter);
			// The two counts are signed and written with write_int in 8 bits; the read_int calls
			// in readbyte use the same width.
			ba.write_int(reset_cnt, 8);
			ba.write_int(can_buy_reset_cnt, 8);
			ba.write_bool(misline != null);
			if (misline != null)
			{
				ba.write_uint((uint)misline.Count, 10);
				// Entries go through the msg_bits helper for the nested mislineC, which writes
				// lineid and then lmisid in 16 bits each.
				foreach (mislineC e0 in misline)
					msg_bits.write_s2c_get_lvlmis_res_mislineC(ba, e0);
			}
			return msg_bits.pack_rpc(117, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			chapter = buff.read_uint(6);
			idx = buff.read_uint(6);
			maxidx = buff.read_uint(6);
			is_enter = buff.read_bool();
			reset_cnt = buff.read_int(8);
			can_buy_reset_cnt = buff.read_int(8);
			if (buff.read_bool())
			{
				// A count read from 10 bits bounds the loop, so at most 1023 line entries are
				// read.
				misline = new List<mislineC>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					misline.Add(msg_bits.read_s2c_get_lvlmis_res_mislineC(buff));
			}
			return this;
		}

		/// <summary>
		/// Pairs a line id with a mission id; the msg_bits helpers carry each in 16 bits.
		/// </summary>
		public class mislineC
		{
			public uint lineid;
			public uint lmisid;
		}
	}

	[MessagePortalAttribute(50106)]
	public class s2c_achieve_res : Protocol_base
	{
		public const ushort t_msg_type = 50106;

		public s2c_achieve_res()
		{
			msg_type_ = 50106;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The payload is empty, as in s2c_lvlmis_changed.
			return msg_bits.pack_rpc(106, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	/// <summary>
	/// Awards, by tp: 1 daily and sign-in awards, 3 the cross-server week ranks, 4 awded, 5 id, 16
	/// sign-in, 21/22 the win streak, 25 the camp points, 28 the arena's yesterday award.
	/// </summary>
	[MessagePortalAttribute(50100)]
	public class s2c_award_res : Protocol_base
	{
		public const ushort t_msg_type = 50100;
		public uint tp;
		public uint id;
		public uint awded;
		public msg_clogawd clogawd;
		public msg_day_awd day_awd;
		public List<uint> once_awd;
		public msg_signin_awd signin_awd;
		public uint got_day_awd;
		public uint signday;
		public uint fetch_scnt;
		public int cw_hexpt;
		public int self_idx;
		public int selfidx;
		public uint begin_idx;
		public List<msg_w_hexp_rnks> w_hexp_rnks;
		public uint win;
		public uint cwin;
		public int max_cwin;
		public List<uint> gotawd;
		public int pvp_pt_rnk_tm;
		public int pvp_pt_awdtm;
		public int pvp_pt_campawdtm;
		public List<msg_pt_plys_ary> pt_plys_ary;
		public List<msg_level_sidept> side_pt;
		public uint side_wincnt;
		public uint arena_yest_awd;

		public s2c_award_res()
		{
			msg_type_ = 50100;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// tp has 6 bits (0 to 63). The fixed fields below are written for every tp, and each
			// optional one is written at least as its presence bit.
			ba.write_uint(tp, 6);
			ba.write_uint(id, 32);
			ba.write_uint(awded, 4);
			ba.write_bool(clogawd != null);
			if (clogawd != null)
				msg_bits.write_msg_clogawd(ba, clogawd);
			ba.write_bool(day_awd != null);
			if (day_awd != null)
				msg_bits.write_msg_day_awd(ba, day_awd);
			ba.write_bool(once_awd != null);
			if (once_awd != null)
			{
				ba.write_uint((uint)once_awd.Count, 10);
				foreach (uint e0 in once_awd)
					ba.write_uint(e0, 32);
			}
			ba.write_bool(signin_awd != null);
			if (signin_awd != null)
				msg_bits.write_msg_signin_awd(ba, signin_awd);
			// got_day_awd, signday and fetch_scnt take 8 bits each, so each ranges 0 to 255.
			ba.write_uint(got_day_awd, 8);
			ba.write_uint(signday, 8);
			ba.write_uint(fetch_scnt, 8);
			// These are three signed 32-bit values; self_idx and selfidx are separate fields, sent
			// one after the other.
			ba.write_int(cw_hexpt, 32);
			ba.write_int(self_idx, 32);
			ba.write_int(selfidx, 32);
			// begin_idx has 20 bits, which allows 0 to 1048575.
			ba.write_uint(begin_idx, 20);
			ba.write_bool(w_hexp_rnks != null);
			if (w_hexp_rnks != null)
			{
				ba.write_uint((uint)w_hexp_rnks.Count, 10);
				foreach (msg_w_hexp_rnks e0 in w_hexp_rnks)
					msg_bits.write_msg_w_hexp_rnks(ba, e0);
			}
			// win and cwin are unsigned and max_cwin is signed, all in 16 bits.
			ba.write_uint(win, 16);
			ba.write_uint(cwin, 16);
			ba.write_int(max_cwin, 16);
			ba.write_bool(gotawd != null);
			if (gotawd != null)
			{
				ba.write_uint((uint)gotawd.Count, 10);
				// gotawd entries take 16 bits, unlike the 32 bits of once_awd.
				foreach (uint e0 in gotawd)
					ba.write_uint(e0, 16);
			}
			// Three signed 32-bit fields are sent here unconditionally.
			ba.write_int(pvp_pt_rnk_tm, 32);
			ba.write_int(pvp_pt_awdtm, 32);
			ba.write_int(pvp_pt_campawdtm, 32);
			ba.write_bool(pt_plys_ary != null);
			if (pt_plys_ary != null)
			{
				ba.write_uint((uint)pt_plys_ary.Count, 10);
				foreach (msg_pt_plys_ary e0 in pt_plys_ary)
					msg_bits.write_msg_pt_plys_ary(ba, e0);
			}
			ba.write_bool(side_pt != null);
			if (side_pt != null)
			{
				ba.write_uint((uint)side_pt.Count, 10);
				foreach (msg_level_sidept e0 in side_pt)
					msg_bits.write_msg_level_sidept(ba, e0);
			}
			// The last two fields are unsigned 16-bit values, 0 to 65535.
			ba.write_uint(side_wincnt, 16);
			ba.write_uint(arena_yest_awd, 16);
			return msg_bits.pack_rpc(100, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// readbyte walks the same long sequence, so a new field has to be added to both
			// methods at the same position.
			tp = buff.read_uint(6);
			id = buff.read_uint(32);
			awded = buff.read_uint(4);
			if (buff.read_bool())
				clogawd = msg_bits.read_msg_clogawd(buff);
			if (buff.read_bool())
				day_awd = msg_bits.read_msg_day_awd(buff);
			// once_awd is built only when its presence bit is set; with a count of 0 it becomes an
			// empty list.
			if (buff.read_bool())
			{
				once_awd = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					once_awd.Add(buff.read_uint(32));
			}
			if (buff.read_bool())
				signin_awd = msg_bits.read_msg_signin_awd(buff);
			got_day_awd = buff.read_uint(8);
			signday = buff.read_uint(8);
			fetch_scnt = buff.read_uint(8);
			cw_hexpt = buff.read_int(32);
			self_idx = buff.read_int(32);
			selfidx = buff.read_int(32);
			begin_idx = buff.read_uint(20);
			if (buff.read_bool())
			{
				w_hexp_rnks = new List<msg_w_hexp_rnks>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					w_hexp_rnks.Add(msg_bits.read_msg_w_hexp_rnks(buff));
			}
			win = buff.read_uint(16);
			cwin = buff.read_uint(16);
			max_cwin = buff.read_int(16);
			if (buff.read_bool())
			{
				gotawd = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					gotawd.Add(buff.read_uint(16));
			}
			pvp_pt_rnk_tm = buff.read_int(32);
			pvp_pt_awdtm = buff.read_int(32);
			pvp_pt_campawdtm = buff.read_int(32);
			// pt_plys_ary and side_pt are read through their msg_bits helpers, which must consume
			// exactly the bits their matching writers produced.
			if (buff.read_bool())
			{
				pt_plys_ary = new List<msg_pt_plys_ary>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					pt_plys_ary.Add(msg_bits.read_msg_pt_plys_ary(buff));
			}
			if (buff.read_bool())
			{
				side_pt = new List<msg_level_sidept>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					side_pt.Add(msg_bits.read_msg_level_sidept(buff));
			}
			side_wincnt = buff.read_uint(16);
			arena_yest_awd = buff.read_uint(16);
			return this;
		}
	}
}

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		/// <summary>
		/// Writes lineid and then lmisid in 16 bits each; read_s2c_get_lvlmis_res_mislineC reads
		/// them back in the same order.
		/// </summary>
		public static void write_s2c_get_lvlmis_res_mislineC(BitsArray ba, s2c_get_lvlmis_res.mislineC v)
		{
			ba.write_uint(v.lineid, 16);
			ba.write_uint(v.lmisid, 16);
		}

		public static s2c_get_lvlmis_res.mislineC read_s2c_get_lvlmis_res_mislineC(BitsArray buff)
		{
			// A new entry is built on each call, so each list element is a separate object.
			s2c_get_lvlmis_res.mislineC v = new s2c_get_lvlmis_res.mislineC();
			v.lineid = buff.read_uint(16);
			v.lmisid = buff.read_uint(16);
			return v;
		}
	}
}
