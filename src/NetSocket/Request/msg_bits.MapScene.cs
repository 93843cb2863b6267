/*
 * Turns two player records into a BitsArray and back, as fixed-width unsigned and signed fields,
 * single-bit flags, and optional parts that each follow a presence bit. RemotePlayerInfo is
 * written after its BaseAttrInfo part. Its reader is split: read_ allocates the object and fill_
 * populates an existing one, so a type built on it can fill the same instance layer by layer.
 * RemotePlayerEnter has no base part and is read in one pass. Each reader consumes bits in exactly
 * the writer's order and widths, so the two must always change together.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		/// <summary>
		/// Writes the BaseAttrInfo fields first, then this type's own fields. fill_RemotePlayerInfo
		/// reads them back in the same sequence, so a change of order or width here must be
		/// mirrored there, or every later field is read from the wrong bits.
		/// </summary>
		public static void write_RemotePlayerInfo(BitsArray ba, RemotePlayerInfo v)
		{
			write_BaseAttrInfo(ba, v);
			ba.write_bool(v.isdie);
			ba.write_uint(v.face, 32);
			ba.write_uint(v.lvlsideid, 32);
			ba.write_bool(v.in_pczone);
			ba.write_bool(v.ghost);
			ba.write_uint(v.dp, 32);
			ba.write_uint(v.mlmisid, 32);
			// These widths bound the values: 12 bits hold 0 to 4095, 10 bits 0 to 1023, 4 bits 0
			// to 15 and 5 bits 0 to 31.
			ba.write_uint(v.teamid, 12);
			ba.write_uint(v.level, 10);
			ba.write_uint(v.carr, 4);
			ba.write_uint(v.carrlvl, 5);
			ba.write_uint(v.sex, 4);
			ba.write_uint(v.rednm, 32);
			ba.write_uint(v.follow, 32);
			// A null list costs one false bit. A non-null list is a true bit, a 10-bit count (0 to
			// 1023) and 32 bits per entry, so two entries take 1 + 10 + 64 = 75 bits and an empty
			// list takes 11 bits.
			ba.write_bool(v.achs != null);
			if (v.achs != null)
			{
				ba.write_uint((uint)v.achs.Count, 10);
				foreach (uint e0 in v.achs)
					ba.write_uint(e0, 32);
			}
			ba.write_uint(v.wpnflvl, 32);
			ba.write_uint(v.eqpflvl, 32);
			ba.write_uint(v.stnlvl, 32);
			ba.write_uint(v.rev, 32);
			ba.write_uint(v.vip, 4);
			ba.write_uint(v.pvip, 32);
			ba.write_uint(v.ypvip, 32);
			ba.write_uint(v.platvip, 32);
			ba.write_uint(v.platyvip, 32);
			ba.write_bool(v.pvipinfo != null);
			if (v.pvipinfo != null)
			{
				ba.write_uint((uint)v.pvipinfo.Count, 10);
				foreach (msg_pvipinfo e0 in v.pvipinfo)
					msg_bits.write_msg_pvipinfo(ba, e0);
			}
			ba.write_uint(v.camp, 4);
			ba.write_uint(v.ride_mon_id, 32);
			// clanid is 24 bits wide (0 to 16777215) and clanc is 3 bits wide (0 to 7).
			ba.write_uint(v.clanid, 24);
			ba.write_bool(v.clanname != null);
			if (v.clanname != null)
				ba.write_str(v.clanname);
			ba.write_uint(v.clanc, 3);
			ba.write_uint(v.clientflag, 32);
			ba.write_bool(v.curpet != null);
			if (v.curpet != null)
				msg_bits.write_msg_curpet(ba, v.curpet);
			ba.write_bool(v.mount != null);
			if (v.mount != null)
				msg_bits.write_msg_mount(ba, v.mount);
			ba.write_uint(v.eqp_flvl_total_lvl, 32);
			ba.write_uint(v.eqp_stone_total_lvl, 32);
			ba.write_uint(v.eqp_talent_total_lvl, 32);
			ba.write_uint(v.eqp_fh_total_lvl, 32);
			ba.write_uint(v.noblv, 32);
			ba.write_bool(v.nobshow);
			// Any value at or below -9999999 counts as not sent and costs one false bit. A value
			// of 5 costs a true bit plus 32 signed bits.
			ba.write_bool(v.eqp_grdlvl_total_lvl > -9999999);
			if (v.eqp_grdlvl_total_lvl > -9999999)
				ba.write_int(v.eqp_grdlvl_total_lvl, 32);
			ba.write_bool(v.eqp_suit_total_lvl > -9999999);
			if (v.eqp_suit_total_lvl > -9999999)
				ba.write_int(v.eqp_suit_total_lvl, 32);
			ba.write_bool(v.eqp_aw_total_lvl_id > -9999999);
			if (v.eqp_aw_total_lvl_id > -9999999)
				ba.write_int(v.eqp_aw_total_lvl_id, 32);
			ba.write_bool(v.eqp_fpe_total_lvl_id > -9999999);
			if (v.eqp_fpe_total_lvl_id > -9999999)
				ba.write_int(v.eqp_fpe_total_lvl_id, 32);
			ba.write_bool(v.nob_break != null);
			if (v.nob_break != null)
			{
				ba.write_uint((uint)v.nob_break.Count, 10);
				foreach (msg_nob_break e0 in v.nob_break)
					msg_bits.write_msg_nob_break(ba, e0);
			}
			// Unlike the four signed totals above, this signed field has no presence bit and is
			// always written in full.
			ba.write_int(v.nobBeakLvl, 32);
			ba.write_uint(v.whcid, 32);
		}

		/// <summary>
		/// Allocates a fresh object and delegates to fill_RemotePlayerInfo. Any optional part that
		/// was absent keeps whatever value the constructor gave it.
		/// </summary>
		public static RemotePlayerInfo read_RemotePlayerInfo(BitsArray buff)
		{
			RemotePlayerInfo v = new RemotePlayerInfo();
			fill_RemotePlayerInfo(buff, v);
			return v;
		}

		/// <summary>
		/// Reads into an existing object, with the base part first through fill_BaseAttrInfo. A
		/// field whose presence bit is false is not assigned, so it keeps the value the object
		/// already held.
		/// </summary>
		public static void fill_RemotePlayerInfo(BitsArray buff, RemotePlayerInfo v)
		{
			fill_BaseAttrInfo(buff, v);
			v.isdie = buff.read_bool();
			v.face = buff.read_uint(32);
			v.lvlsideid = buff.read_uint(32);
			v.in_pczone = buff.read_bool();
			v.ghost = buff.read_bool();
			v.dp = buff.read_uint(32);
			v.mlmisid = buff.read_uint(32);
			v.teamid = buff.read_uint(12);
			v.level = buff.read_uint(10);
			v.carr = buff.read_uint(4);
			v.carrlvl = buff.read_uint(5);
			v.sex = buff.read_uint(4);
			v.rednm = buff.read_uint(32);
			v.follow = buff.read_uint(32);
			// The list is created only when its presence bit is set, so a null list on the writer
			// stays null here and an empty list arrives as empty. The loop counts down from the
			// 10-bit count and adds nothing when the count is zero.
			if (buff.read_bool())
			{
				v.achs = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.achs.Add(buff.read_uint(32));
			}
			v.wpnflvl = buff.read_uint(32);
			v.eqpflvl = buff.read_uint(32);
			v.stnlvl = buff.read_uint(32);
			v.rev = buff.read_uint(32);
			v.vip = buff.read_uint(4);
			v.pvip = buff.read_uint(32);
			v.ypvip = buff.read_uint(32);
			v.platvip = buff.read_uint(32);
			v.platyvip = buff.read_uint(32);
			if (buff.read_bool())
			{
				v.pvipinfo = new List<msg_pvipinfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.pvipinfo.Add(msg_bits.read_msg_pvipinfo(buff));
			}
			v.camp = buff.read_uint(4);
			v.ride_mon_id = buff.read_uint(32);
			v.clanid = buff.read_uint(24);
			if (buff.read_bool())
				v.clanname = buff.read_str();
			v.clanc = buff.read_uint(3);
			v.clientflag = buff.read_uint(32);
			if (buff.read_bool())
				v.curpet = msg_bits.read_msg_curpet(buff);
			if (buff.read_bool())
				v.mount = msg_bits.read_msg_mount(buff);
			v.eqp_flvl_total_lvl = buff.read_uint(32);
			v.eqp_stone_total_lvl = buff.read_uint(32);
			v.eqp_talent_total_lvl = buff.read_uint(32);
			v.eqp_fh_total_lvl = buff.read_uint(32);
			v.noblv = buff.read_uint(32);
			v.nobshow = buff.read_bool();
			// When the bit is false this field is skipped, not set to -9999999.
			if (buff.read_bool())
				v.eqp_grdlvl_total_lvl = buff.read_int(32);
			if (buff.read_bool())
				v.eqp_suit_total_lvl = buff.read_int(32);
			if (buff.read_bool())
				v.eqp_aw_total_lvl_id = buff.read_int(32);
			if (buff.read_bool())
				v.eqp_fpe_total_lvl_id = buff.read_int(32);
			if (buff.read_bool())
			{
				v.nob_break = new List<msg_nob_break>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.nob_break.Add(msg_bits.read_msg_nob_break(buff));
			}
			v.nobBeakLvl = buff.read_int(32);
			v.whcid = buff.read_uint(32);
		}

		/// <summary>
		/// A flat record with no base part. read_RemotePlayerEnter takes the same fields in the
		/// same order.
		/// </summary>
		public static void write_RemotePlayerEnter(BitsArray ba, RemotePlayerEnter v)
		{
			ba.write_uint(v.iid, 12);
			ba.write_uint(v.cid, 24);
			ba.write_uint(v.rednm, 32);
			ba.write_bool(v.isdie);
			// Coordinates are 15 bits wide, so each one holds 0 to 32767.
			ba.write_uint(v.x, 15);
			ba.write_uint(v.y, 15);
			ba.write_uint(v.speed, 32);
			ba.write_uint(v.face, 32);
			ba.write_uint(v.invisible, 32);
			ba.write_uint(v.lvlsideid, 32);
			ba.write_bool(v.in_pczone);
			ba.write_bool(v.ghost);
			ba.write_uint(v.hp, 32);
			ba.write_uint(v.max_hp, 32);
			ba.write_uint(v.dp, 32);
			ba.write_uint(v.max_dp, 32);
			ba.write_uint(v.mlmisid, 32);
			ba.write_uint(v.teamid, 12);
			ba.write_uint(v.follow, 32);
			ba.write_uint(v.rev, 32);
			ba.write_bool(v.moving != null);
			if (v.moving != null)
				msg_bits.write_msg_moving(ba, v.moving);
			ba.write_bool(v.atking != null);
			if (v.atking != null)
				msg_bits.write_msg_atking(ba, v.atking);
			ba.write_bool(v.states != null);
			if (v.states != null)
				msg_bits.write_msg_states(ba, v.states);
			ba.write_uint(v.max_shield, 32);
			ba.write_uint(v.shield, 32);
			ba.write_uint(v.shield_recovery_add, 32);
			ba.write_uint(v.shield_in_add, 32);
			ba.write_uint(v.shield_subdmg, 32);
			// pro_shield and iron_shield share the msg_pro_shield layout, and wing_info,
			// magic_info and guard_info share the msg_wing_info layout. Each still has its own
			// presence bit, in this fixed order.
			ba.write_bool(v.pro_shield != null);
			if (v.pro_shield != null)
				msg_bits.write_msg_pro_shield(ba, v.pro_shield);
			ba.write_bool(v.iron_shield != null);
			if (v.iron_shield != null)
				msg_bits.write_msg_pro_shield(ba, v.iron_shield);
			ba.write_bool(v.wing_info != null);
			if (v.wing_info != null)
				msg_bits.write_msg_wing_info(ba, v.wing_info);
			ba.write_bool(v.magic_info != null);
			if (v.magic_info != null)
				msg_bits.write_msg_wing_info(ba, v.magic_info);
			ba.write_bool(v.guard_info != null);
			if (v.guard_info != null)
				msg_bits.write_msg_wing_info(ba, v.guard_info);
			ba.write_bool(v.nobshow);
		}

		/// <summary>
		/// Builds the object directly rather than through a fill_ method. Optional parts whose bit
		/// is false stay at the constructor's values.
		/// </summary>
		public static RemotePlayerEnter read_RemotePlayerEnter(BitsArray buff)
		{
			RemotePlayerEnter v = new RemotePlayerEnter();
			v.iid = buff.read_uint(12);
			v.cid = buff.read_uint(24);
			v.rednm = buff.read_uint(32);
			v.isdie = buff.read_bool();
			v.x = buff.read_uint(15);
			v.y = buff.read_uint(15);
			v.speed = buff.read_uint(32);
			v.face = buff.read_uint(32);
			v.invisible = buff.read_uint(32);
			v.lvlsideid = buff.read_uint(32);
			v.in_pczone = buff.read_bool();
			v.ghost = buff.read_bool();
			v.hp = buff.read_uint(32);
			v.max_hp = buff.read_uint(32);
			v.dp = buff.read_uint(32);
			v.max_dp = buff.read_uint(32);
			v.mlmisid = buff.read_uint(32);
			v.teamid = buff.read_uint(12);
			v.follow = buff.read_uint(32);
			v.rev = buff.read_uint(32);
			if (buff.read_bool())
				v.moving = msg_bits.read_msg_moving(buff);
			if (buff.read_bool())
				v.atking = msg_bits.read_msg_atking(buff);
			if (buff.read_bool())
				v.states = msg_bits.read_msg_states(buff);
			v.max_shield = buff.read_uint(32);
			v.shield = buff.read_uint(32);
			v.shield_recovery_add = buff.read_uint(32);
			v.shield_in_add = buff.read_uint(32);
			v.shield_subdmg = buff.read_uint(32);
			if (buff.read_bool())
				v.pro_shield = msg_bits.read_msg_pro_shield(buff);
			if (buff.read_bool())
				v.iron_shield = msg_bits.read_msg_pro_shield(buff);
			if (buff.read_bool())
				v.wing_info = msg_bits.read_msg_wing_info(buff);
			if (buff.read_bool())
				v.magic_info = msg_bits.read_msg_wing_info(buff);
			if (buff.read_bool())
				v.guard_info = msg_bits.read_msg_wing_info(buff);
			v.nobshow = buff.read_bool();
			return v;
		}
	}
}
