/*
 * Level, arena and copy messages sent from server to client, built like the other s2c classes.
 * writebyte fills a BitsArray field by field and hands it to msg_bits.pack_rpc with the message
 * number minus 50000, and readbyte reads the fields back in the same order and widths. Most lists
 * and objects are optional behind a presence bit, with lists using a 10-bit count. The two
 * level-list replies instead use bare 8-bit counts with no presence bit, so their lists must be
 * non-null before writing. s2c_olarena_ladder wraps two optional flags in Variant values, and
 * several messages carry no body beyond the base part.
 */
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request
{
	[MessagePortalAttribute(50233)]
	public class s2c_lvl_res : Protocol_base
	{
		public const ushort t_msg_type = 50233;

		public s2c_lvl_res()
		{
			msg_type_ = 50233;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Empty body: readbyte consumes nothing after base.readbyte.
			return msg_bits.pack_rpc(233, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	/// <summary>
	/// The cross-server arena: fights, wins, losses, points today and yesterday, yesterday's award.
	/// </summary>
	[MessagePortalAttribute(50235)]
	public class s2c_arena : Protocol_base
	{
		public const ushort t_msg_type = 50235;
		public uint fcnt;
		public uint win;
		public uint lose;
		public int pt;
		public int pt_y;
		public int arena_yest_awd;

		public s2c_arena()
		{
			msg_type_ = 50235;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// fcnt, win and lose each take 16 bits (0 to 65,535); pt and pt_y are signed 32-bit,
			// and arena_yest_awd is signed in only 16 bits.
			ba.write_uint(fcnt, 16);
			ba.write_uint(win, 16);
			ba.write_uint(lose, 16);
			ba.write_int(pt, 32);
			ba.write_int(pt_y, 32);
			ba.write_int(arena_yest_awd, 16);
			return msg_bits.pack_rpc(235, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			fcnt = buff.read_uint(16);
			win = buff.read_uint(16);
			lose = buff.read_uint(16);
			pt = buff.read_int(32);
			pt_y = buff.read_int(32);
			arena_yest_awd = buff.read_int(16);
			return this;
		}
	}

	[MessagePortalAttribute(50237)]
	public class s2c_mod_lvl_selfpvpinfo : Protocol_base
	{
		public const ushort t_msg_type = 50237;

		public s2c_mod_lvl_selfpvpinfo()
		{
			msg_type_ = 50237;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(237, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50238)]
	public class s2c_lvl_side_info : Protocol_base
	{
		public const ushort t_msg_type = 50238;

		public s2c_lvl_side_info()
		{
			msg_type_ = 50238;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(238, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50239)]
	public class s2c_lvl_pvpinfo_board_res : Protocol_base
	{
		public const ushort t_msg_type = 50239;
		public List<msg_pvipinfo_board> infos;

		public s2c_lvl_pvpinfo_board_res()
		{
			msg_type_ = 50239;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_bool(infos != null);
			if (infos != null)
			{
				// The count field holds 0 to 1023 board entries. A null infos writes only a 0
				// flag, and an empty one writes 1 and then 0.
				ba.write_uint((uint)infos.Count, 10);
				foreach (msg_pvipinfo_board e0 in infos)
					msg_bits.write_msg_pvipinfo_board(ba, e0);
			}
			return msg_bits.pack_rpc(239, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
			{
				infos = new List<msg_pvipinfo_board>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					infos.Add(msg_bits.read_msg_pvipinfo_board(buff));
			}
			return this;
		}
	}

	/// <summary>
	/// A match found: the level and the opponent.
	/// </summary>
	[MessagePortalAttribute(50240)]
	public class s2c_check_in_lvl_res : Protocol_base
	{
		public const ushort t_msg_type = 50240;
		public int llid;
		public m_ply m_ply;

		public s2c_check_in_lvl_res()
		{
			msg_type_ = 50240;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// llid here is a signed 16-bit int, unlike the unsigned 14-bit llid of the create,
			// enter and close replies.
			ba.write_int(llid, 16);
			ba.write_bool(m_ply != null);
			if (m_ply != null)
				msg_bits.write_m_ply(ba, m_ply);
			return msg_bits.pack_rpc(240, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// llid is read signed in 16 bits, then m_ply only if its flag is 1.
			llid = buff.read_int(16);
			if (buff.read_bool())
				m_ply = msg_bits.read_m_ply(buff);
			return this;
		}
	}

	/// <summary>
	/// The copy made: its instance, which the player then enters.
	/// </summary>
	[MessagePortalAttribute(50241)]
	public class s2c_create_lvl_res : Protocol_base
	{
		public const ushort t_msg_type = 50241;
		public uint llid;

		public s2c_create_lvl_res()
		{
			msg_type_ = 50241;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// 14 bits limits llid to 0 to 16,383; the enter and close replies read it with the
			// same width.
			ba.write_uint(llid, 14);
			return msg_bits.pack_rpc(241, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			llid = buff.read_uint(14);
			return this;
		}
	}

	/// <summary>
	/// The level entered (its template and instance llid), its end and join times, and the kills
	/// left.
	/// </summary>
	[MessagePortalAttribute(50242)]
	public class s2c_enter_lvl_res : Protocol_base
	{
		public const ushort t_msg_type = 50242;
		public uint ltpid;
		public uint llid;
		public uint diff_lvl;
		public uint end_tm;
		public uint jointm;
		public int add_join_tm = -9999999;
		public uint cur_km_cnt;
		public List<msg_level_km> km;
		public List<msg_level_sidekm> sidekm;
		public List<msg_level_sidept> sidept;

		public s2c_enter_lvl_res()
		{
			msg_type_ = 50242;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Header order: ltpid in 12 bits (0 to 4095), llid in 14, diff_lvl in 4 (0 to 15),
			// then the end and join times in 32 bits each.
			ba.write_uint(ltpid, 12);
			ba.write_uint(llid, 14);
			ba.write_uint(diff_lvl, 4);
			ba.write_uint(end_tm, 32);
			ba.write_uint(jointm, 32);
			// add_join_tm uses the -9999999 default as its absent marker. It is sent only when
			// greater than that, so with the default the flag is 0 and the reader keeps -9999999.
			ba.write_bool(add_join_tm > -9999999);
			if (add_join_tm > -9999999)
				ba.write_int(add_join_tm, 32);
			// cur_km_cnt is always written, in 16 bits, ahead of the three optional lists.
			ba.write_uint(cur_km_cnt, 16);
			ba.write_bool(km != null);
			if (km != null)
			{
				ba.write_uint((uint)km.Count, 10);
				foreach (msg_level_km e0 in km)
					msg_bits.write_msg_level_km(ba, e0);
			}
			ba.write_bool(sidekm != null);
			if (sidekm != null)
			{
				ba.write_uint((uint)sidekm.Count, 10);
				foreach (msg_level_sidekm e0 in sidekm)
					msg_bits.write_msg_level_sidekm(ba, e0);
			}
			ba.write_bool(sidept != null);
			if (sidept != null)
			{
				ba.write_uint((uint)sidept.Count, 10);
				foreach (msg_level_sidept e0 in sidept)
					msg_bits.write_msg_level_sidept(ba, e0);
			}
			return msg_bits.pack_rpc(242, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			ltpid = buff.read_uint(12);
			llid = buff.read_uint(14);
			diff_lvl = buff.read_uint(4);
			// The times are read unsigned in 32 bits, end_tm first and then jointm.
			end_tm = buff.read_uint(32);
			jointm = buff.read_uint(32);
			if (buff.read_bool())
				add_join_tm = buff.read_int(32);
			cur_km_cnt = buff.read_uint(16);
			// The three lists follow in km, sidekm, sidept order, each with its own flag and
			// count; a 0 flag leaves that field unassigned.
			if (buff.read_bool())
			{
				km = new List<msg_level_km>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					km.Add(msg_bits.read_msg_level_km(buff));
			}
			if (buff.read_bool())
			{
				sidekm = new List<msg_level_sidekm>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					sidekm.Add(msg_bits.read_msg_level_sidekm(buff));
			}
			if (buff.read_bool())
			{
				sidept = new List<msg_level_sidept>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					sidept.Add(msg_bits.read_msg_level_sidept(buff));
			}
			return this;
		}
	}

	/// <summary>
	/// The copies open to the player (c2s_get_associate_lvls' answer): each one's instance, template, difficulty and end.
	/// </summary>
	[MessagePortalAttribute(50243)]
	public class s2c_get_associate_lvls_res : Protocol_base
	{
		public const ushort t_msg_type = 50243;
		/// <summary>
		/// Starts as an empty list so writebyte can run without any entries set; the count below
		/// has no presence bit, so this field must not be null when writing.
		/// </summary>
		public List<msg_lvls> lvls = new List<msg_lvls>();

		public s2c_get_associate_lvls_res()
		{
			msg_type_ = 50243;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The count takes 8 bits, so 0 to 255 levels, followed by four fixed-width fields per
			// entry with no helper call.
			ba.write_uint((uint)lvls.Count, 8);
			foreach (msg_lvls e0 in lvls)
			{
				ba.write_uint(e0.llid, 14);
				ba.write_uint(e0.ltpid, 12);
				ba.write_uint(e0.diff_lvl, 4);
				ba.write_uint(e0.end_tm, 32);
			}
			return msg_bits.pack_rpc(243, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// Replaces whatever list was there. Object initializer members are assigned in written
			// order, so llid, ltpid, diff_lvl and end_tm are read in the same sequence writebyte
			// used.
			lvls = new List<msg_lvls>();
			// Counts down from the 8-bit count; a count of 0 leaves the new list empty.
			for (uint n0 = buff.read_uint(8); n0 > 0; n0--)
				lvls.Add(new msg_lvls { llid = buff.read_uint(14), ltpid = buff.read_uint(12), diff_lvl = buff.read_uint(4), end_tm = buff.read_uint(32) });
			return this;
		}
	}

	/// <summary>
	/// The player's records in levels (c2s_get_lvl_cnt_info's answer): each level's template and
	/// the best time of each difficulty cleared.
	/// </summary>
	[MessagePortalAttribute(50244)]
	public class s2c_get_lvl_info_res : Protocol_base
	{
		public const ushort t_msg_type = 50244;
		public List<msg_lvls_info> lvls;

		public s2c_get_lvl_info_res()
		{
			msg_type_ = 50244;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// With no presence bit and no default value, lvls and every entry's diff_besttm must
			// be non-null before writebyte is called.
			ba.write_uint((uint)lvls.Count, 8);
			foreach (msg_lvls_info e0 in lvls)
			{
				ba.write_uint(e0.ltpid, 12);
				// The inner count takes 4 bits, so at most 15 difficulty records per level. Worked
				// example: one level with two cleared difficulties writes 8 bits for the count, 12
				// for ltpid, 4 for the inner count and 2 × 36 for the pairs, 96 bits in all.
				ba.write_uint((uint)e0.diff_besttm.Count, 4);
				foreach (msg_diff_besttm e1 in e0.diff_besttm)
				{
					ba.write_uint(e1.diff_lvl, 4);
					ba.write_uint(e1.besttm, 32);
				}
			}
			return msg_bits.pack_rpc(244, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			lvls = new List<msg_lvls_info>();
			for (uint n0 = buff.read_uint(8); n0 > 0; n0--)
			{
				// diff_besttm is created before its loop, so an inner count of 0 still yields an
				// empty list rather than null.
				msg_lvls_info e0 = new msg_lvls_info { ltpid = buff.read_uint(12), diff_besttm = new List<msg_diff_besttm>() };
				// n1 counts down from the 4-bit value read right after ltpid.
				for (uint n1 = buff.read_uint(4); n1 > 0; n1--)
					e0.diff_besttm.Add(new msg_diff_besttm { diff_lvl = buff.read_uint(4), besttm = buff.read_uint(32) });
				lvls.Add(e0);
			}
			return this;
		}
	}

	[MessagePortalAttribute(50245)]
	public class s2c_lvl_get_prize_res : Protocol_base
	{
		public const ushort t_msg_type = 50245;

		public s2c_lvl_get_prize_res()
		{
			msg_type_ = 50245;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(245, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50246)]
	public class s2c_leave_lvl : Protocol_base
	{
		public const ushort t_msg_type = 50246;

		public s2c_leave_lvl()
		{
			msg_type_ = 50246;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(246, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50247)]
	public class s2c_close_lvl_res : Protocol_base
	{
		public const ushort t_msg_type = 50247;
		public uint llid;

		public s2c_close_lvl_res()
		{
			msg_type_ = 50247;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Same 14-bit llid width as s2c_create_lvl_res.
			ba.write_uint(llid, 14);
			return msg_bits.pack_rpc(247, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			llid = buff.read_uint(14);
			return this;
		}
	}

	[MessagePortalAttribute(50248)]
	public class s2c_lvl_err_msg : Protocol_base
	{
		public const ushort t_msg_type = 50248;
		public int res;
		public int cid = -9999999;

		public s2c_lvl_err_msg()
		{
			msg_type_ = 50248;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			// cid follows the -9999999 absent rule: left at the default, only a 0 flag is sent
			// after res.
			ba.write_bool(cid > -9999999);
			if (cid > -9999999)
				ba.write_int(cid, 32);
			return msg_bits.pack_rpc(248, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			// res is read first, then cid only when flagged; otherwise cid keeps -9999999.
			if (buff.read_bool())
				cid = buff.read_int(32);
			return this;
		}
	}

	/// <summary>
	/// A level's end: whether it was won and when it closes.
	/// </summary>
	[MessagePortalAttribute(50249)]
	public class s2c_lvl_fin : Protocol_base
	{
		public const ushort t_msg_type = 50249;
		public bool real_win;
		public uint close_tm;

		public s2c_lvl_fin()
		{
			msg_type_ = 50249;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// A one-bit win flag, followed by close_tm in 32 bits.
			ba.write_bool(real_win);
			ba.write_uint(close_tm, 32);
			return msg_bits.pack_rpc(249, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			real_win = buff.read_bool();
			close_tm = buff.read_uint(32);
			return this;
		}
	}

	[MessagePortalAttribute(50250)]
	public class s2c_lvl_km : Protocol_base
	{
		public const ushort t_msg_type = 50250;

		public s2c_lvl_km()
		{
			msg_type_ = 50250;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// No fields: the packed body is empty.
			return msg_bits.pack_rpc(250, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	/// <summary>
	/// The online arena, by tp: 2 the ladder, 3 the logs, 4 one's own place, 6 the award, 7 the
	/// players to challenge, 8 the challenge count.
	/// </summary>
	[MessagePortalAttribute(50177)]
	public class s2c_olarena_ladder : Protocol_base
	{
		public const ushort t_msg_type = 50177;
		public uint tp;
		/// <summary>
		/// begin_idx gets 20 bits, 0 to 1,048,575, and tp gets 4 bits, 0 to 15.
		/// </summary>
		public uint begin_idx;
		public List<msg_olarena_ldr> ldr;
		public List<msg_olarena_logs> logs;
		public List<msg_olarena_challenge> challenge;
		public msg_olarena_rank self;
		/// <summary>
		/// Only cawdcnt uses the -9999999 absent marker here; buycnt is always sent as a signed
		/// 16-bit value.
		/// </summary>
		public int cawdcnt = -9999999;
		public int buycnt;
		public uint cd;
		public Variant cd_lock;
		public Variant awdfetched;

		public s2c_olarena_ladder()
		{
			msg_type_ = 50177;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(tp, 4);
			ba.write_uint(begin_idx, 20);
			ba.write_bool(ldr != null);
			if (ldr != null)
			{
				// ldr, logs and challenge each take a 10-bit count, 0 to 1023 entries.
				ba.write_uint((uint)ldr.Count, 10);
				foreach (msg_olarena_ldr e0 in ldr)
					msg_bits.write_msg_olarena_ldr(ba, e0);
			}
			ba.write_bool(logs != null);
			if (logs != null)
			{
				ba.write_uint((uint)logs.Count, 10);
				foreach (msg_olarena_logs e0 in logs)
					msg_bits.write_msg_olarena_logs(ba, e0);
			}
			ba.write_bool(challenge != null);
			if (challenge != null)
			{
				ba.write_uint((uint)challenge.Count, 10);
				foreach (msg_olarena_challenge e0 in challenge)
					msg_bits.write_msg_olarena_challenge(ba, e0);
			}
			ba.write_bool(self != null);
			// self is one record written by msg_bits.write_msg_olarena_rank behind its own flag.
			if (self != null)
				msg_bits.write_msg_olarena_rank(ba, self);
			ba.write_bool(cawdcnt > -9999999);
			if (cawdcnt > -9999999)
				ba.write_int(cawdcnt, 32);
			ba.write_int(buycnt, 16);
			ba.write_uint(cd, 32);
			// Each Variant takes up to two bits: a presence bit, then its _bool when present. A
			// null Variant writes just the 0.
			ba.write_bool(cd_lock != null);
			if (cd_lock != null)
				ba.write_bool(cd_lock._bool);
			ba.write_bool(awdfetched != null);
			if (awdfetched != null)
				ba.write_bool(awdfetched._bool);
			return msg_bits.pack_rpc(177, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			tp = buff.read_uint(4);
			begin_idx = buff.read_uint(20);
			// Three optional lists, then self, each behind one flag and read in the order they
			// were written.
			if (buff.read_bool())
			{
				ldr = new List<msg_olarena_ldr>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					ldr.Add(msg_bits.read_msg_olarena_ldr(buff));
			}
			if (buff.read_bool())
			{
				logs = new List<msg_olarena_logs>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					logs.Add(msg_bits.read_msg_olarena_logs(buff));
			}
			if (buff.read_bool())
			{
				challenge = new List<msg_olarena_challenge>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					challenge.Add(msg_bits.read_msg_olarena_challenge(buff));
			}
			if (buff.read_bool())
				self = msg_bits.read_msg_olarena_rank(buff);
			if (buff.read_bool())
				cawdcnt = buff.read_int(32);
			// buycnt and cd are read unconditionally between the optional cawdcnt and the Variant
			// flags, matching writebyte.
			buycnt = buff.read_int(16);
			cd = buff.read_uint(32);
			if (buff.read_bool())
				cd_lock = new Variant(buff.read_bool());
			if (buff.read_bool())
				awdfetched = new Variant(buff.read_bool());
			return this;
		}
	}
}
