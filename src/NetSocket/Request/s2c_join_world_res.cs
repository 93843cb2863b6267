/*
 * Holds the server's join-world reply, a large record of account and character values (levels,
 * points, currencies, equipment, states, missions, pets, mounts, tutors, shields and combat
 * modifiers), and converts it to and from a bit-packed BitsArray. writebyte emits the fields in
 * one fixed order with fixed bit widths and hands the buffer to msg_bits.pack_rpc. readbyte
 * consumes the same order back into the fields and returns the instance itself. Optional members
 * travel behind a one-bit presence flag, and the value meaning "absent" depends on the field: 0,
 * null, an empty string, uint.MaxValue or -9999999. Because each method depends on the other's
 * order and widths, any field that is added, removed or resized must change in both at the same
 * position.
 */
using System.Collections.Generic;
using NetSocket;
using NetSocket.Request;
using Cross;

namespace NetSocket.Request
{
	/// <summary>
	/// Tags the class with the same 50050 that t_msg_type holds, so the two numbers must stay
	/// equal.
	/// </summary>
	[MessagePortal(50050)]
	public class s2c_join_world_res : Protocol_base
	{
		/// <summary>
		/// Message type id. The constructor copies it into msg_type_, and writebyte subtracts
		/// message_define.S2C_RPC_BASE_ID from it before packing, so the packed id is relative to
		/// that base rather than 50050 itself.
		/// </summary>
		public const ushort t_msg_type = 50050;
		
		/// <summary>
		/// The values from here through noblv form the leading fixed block: each is written and
		/// read at its own width with no presence bit. prestige uses 24 bits, which holds 0 to
		/// 16777215.
		/// </summary>
		public uint prestige;
		public uint tcyb_lott;
		public uint tcyb_lott_cost;
		/// <summary>
		/// Sent in 4 bits, so only 0 to 15 fits; map_id and iid get 12 bits each (0 to 4095), and
		/// cid gets 24.
		/// </summary>
		public uint room;
		public uint map_id;
		public uint iid;
		public uint cid;
		public uint uid;
		public uint gold;
		public uint yb;
		public uint ybpt;
		public uint bndyb;
		public uint batpt;
		public uint nobpt;
		public uint fhpt;
		/// <summary>
		/// writebyte sends a null name as an empty string, so after a round trip a null and an
		/// empty name look the same.
		/// </summary>
		public string name;
		public uint level;
		public uint congcnt;
		public uint congexp;
		public uint cexp_get;
		public uint exp;
		public uint expex;
		public uint hp;
		public uint mp;
		public uint max_hp;
		public uint max_mp;
		public uint dp;
		public uint max_dp;
		public uint angery_v;
		/// <summary>
		/// x and y each take 15 bits, a range of 0 to 32767; speed takes 10 bits and face takes 3
		/// bits (0 to 7).
		/// </summary>
		public uint x;
		public uint y;
		public uint speed;
		public uint face;
		public uint invisible;
		public uint carr;
		public uint carrlvl;
		public uint resetlvl;
		public uint meriv;
		public uint skilv;
		public uint noblv;
		/// <summary>
		/// Written as a presence bit plus a single bool taken from _bool. readbyte rebuilds it from
		/// that bool, so only the _bool part survives a round trip, and a null value sends just the
		/// false bit.
		/// </summary>
		public Variant nobshow;
		/// <summary>
		/// -9999999 is the absent marker for this and every other int initialised to it. optInt
		/// then writes only a false presence bit, and readbyte leaves the field at -9999999 when
		/// the bit is false. Any other value, including 0 or a negative, goes out as 32 bits cast
		/// to uint and is cast back to int on read; for example, -5 becomes 4294967291 on the wire
		/// and -5 again after the cast.
		/// </summary>
		public int shield = -9999999;
		public int max_shield = -9999999;
		public uint extra_add_all_atk;
		public uint extra_sub_all_atk;
		/// <summary>
		/// This value and the next two are signed and go through write_int/read_int. They are sent
		/// only when nonzero, so 0 doubles as absent and is what a reader keeps when the flag is
		/// false.
		/// </summary>
		public int shield_recovery_add;
		public int shield_in_add;
		public int shield_subdmg;
		public uint pet_breeder_lvl;
		public uint pet_breeder_pt;
		/// <summary>
		/// Its 6-bit count is written even when the list is null, as 0, with no presence bit before
		/// it. readbyte creates a new list whenever at least 6 bits remain, so a null list comes
		/// back as an empty one. At most 63 entries fit the count.
		/// </summary>
		public List<msg_pet_breeder_awd> pet_breeder_awd;
		public uint achpt;
		public uint sex;
		public int pk_v;
		public uint rednm;
		public uint adult;
		public uint freelot;
		public uint gm;
		public uint platid;
		public uint guid_gm;
		public uint line;
		public bool in_pczone;
		public uint vip;
		public uint pvip;
		public uint ypvip;
		public uint platvip;
		public uint platyvip;
		public uint supervip;
		public string pf;
		/// <summary>
		/// Starts as an empty list, so by default writebyte emits presence true and a 4-bit count
		/// of 0; only an explicit null sends the false bit. The 4-bit count limits it to 15
		/// entries.
		/// </summary>
		public List<msg_pvipinfo> pvipinfo = new List<msg_pvipinfo>();
		public uint prizelvl;
		public uint crttm;
		public uint mlmisid;
		public uint mline_awd;
		public bool carrchief;
		public bool fjoin;
		public uint camp;
		public uint free_frgcnt;
		public uint resetlvl_cnt;
		public uint worldlvl;
		public uint marryid;
		public uint mate_cid;
		/// <summary>
		/// This value and the next two share the -9999999 absent marker. They are sent by optInt at
		/// 16, 2 and 16 bits, so db_divorced can only carry 0 to 3.
		/// </summary>
		public int db_marryid = -9999999;
		public int db_divorced = -9999999;
		public int db_marry_lv = -9999999;
		public int soulpt;
		public int shoppt;
		public int lotexpt;
		public int hexp;
		public uint total_cost_yb;
		public uint cdol_tm;
		public uint vip_grow_val;
		public uint teamid;
		/// <summary>
		/// Uses the -9999999 absent marker, unlike extra_add_all_atk_val, which treats 0 as absent.
		/// readbyte fills it from a 24-bit unsigned read, so after reading it is either the marker
		/// or a value from 0 to 16777215.
		/// </summary>
		public int extra_sub_all_atk_val = -9999999;
		/// <summary>
		/// Sent only when neither null nor empty. readbyte leaves string.Empty in place when the
		/// flag is false, so null and empty are not told apart after a round trip.
		/// </summary>
		public string user_name = string.Empty;
		/// <summary>
		/// Each int from here through dmispt starts at -9999999, which writebyte treats as absent.
		/// Most travel in 24 bits; fix_create_cha uses 2 bits, create_cha_id and
		/// create_cha_extend_awd use 6 bits, and gs_lot_low_pt uses 14 bits.
		/// </summary>
		public int eqp_grdlvl_total_lvl = -9999999;
		public int eqp_suit_total_lvl = -9999999;
		public int eqp_aw_total_lvl_id = -9999999;
		public int eqp_fpe_total_lvl_id = -9999999;
		public int extra_add_all_atk_val_permill = -9999999;
		public int gs_eqp_bpt = -9999999;
		public int mexdmg = -9999999;
		public int mexdmg_add = -9999999;
		public int client_atkrange = -9999999;
		public int direct_sub_atker_matk = -9999999;
		public int fix_create_cha = -9999999;
		public int create_cha_id = -9999999;
		public int create_cha_extend_awd = -9999999;
		public int real_mexatk_add_dmg_permill = -9999999;
		public int def_die_rate = -9999999;
		public int def_die_recover_hp = -9999999;
		public int low_hp_per_extra_add_all_atk_val = -9999999;
		public int low_hp_per_extra_add_all_atk_rate = -9999999;
		public int low_hp_per_extra_add_all_atk = -9999999;
		public int low_hp_per_mp2def_val = -9999999;
		public int low_hp_per_cost_mp_val = -9999999;
		public int low_hp_per_mp2def_rate = -9999999;
		public int low_hp_per_mp2def = -9999999;
		public int tar_low_hp_per_mexper_add_val = -9999999;
		public int tar_low_hp_per_mexper_add = -9999999;
		public int def_exper_add = -9999999;
		public int def_atk_times_add_atk = -9999999;
		public int low_hp_per_extra_sub_all_atk_val = -9999999;
		public int low_hp_per_extra_sub_all_atk = -9999999;
		public int next_add_hp_tm = -9999999;
		public int passive_add_hp_per = -9999999;
		public int gs_lot_low_pt = -9999999;
		public int dmispt = -9999999;
		/// <summary>
		/// clanid, cltechcnt, cltecdtm, clanawd and clanstat share one presence bit. writebyte
		/// sends the whole block if any of them is nonzero or non-null; for example, clanid 0 with
		/// cltechcnt 2 still sends the block, with clanid written as 0 in 20 bits.
		/// </summary>
		public uint clanid;
		public uint cltechcnt;
		public uint cltecdtm;
		public uint clanawd;
		/// <summary>
		/// Inside the clan block its 4-bit count has no presence bit of its own and is written as 0
		/// for null. readbyte creates the list whenever more than 4 bits remain, so a null list
		/// inside a sent block comes back empty.
		/// </summary>
		public List<msg_clanstat> clanstat;
		public List<msg_clanskill> clanskill;
		public List<msg_merge_rate> merge_rate;
		/// <summary>
		/// Never presence-flagged. writebyte sends zeros for aid, gid and tmleft when it is null,
		/// and readbyte always allocates a new msg_olawd, so after reading it is never null.
		/// </summary>
		public msg_olawd olawd;
		public uint maxdmis;
		public uint mergstnlvl;
		public uint autofinlvl;
		//装备列表
		public List<EquipInfo> eqp;
		/// <summary>
		/// Only its state_par list reaches the wire. A non-null states with a null state_par sends
		/// presence true and a count of 0, and readbyte then gives it an empty list.
		/// </summary>
		public msg_states states;
		public List<msg_state_par> bstates;
		public List<msg_dmktitm_buy_lottery> dmktitm_buy_lottery;
		public List<msg_dmktitm_buy> dmktitm_buy;
		public List<msg_dmktitm_buy_hexp> dmktitm_buy_hexp;
		public List<msg_skcds> skcds;
		public List<msg_itmcds> itmcds;
		/// <summary>
		/// Its 8-bit count goes out without a presence bit, 0 for null, so the list can hold at
		/// most 255 missions on the wire.
		/// </summary>
		public List<misacept> misacept;
		public msg_curpet curpet;
		public List<msg_lvlprize> lvlprize;
		public uint mount_skil_act;
		public msg_mount mount;
		public List<msg_mount_quals> mount_quals;
		public List<rmis_fin> rmis_fin;
		public List<msg_lvlshare> lvlshare;
		public msg_edu_monster edu_monster;
		public msg_edu_equip edu_equip;
		public msg_edu_weapon edu_weapon;
		public msg_edu_pet edu_pet;
		public msg_edu_baobao edu_baobao;
		public msg_edu_wing edu_wing;
		public uint eqp_flvl_total_lvl;
		public uint eqp_stone_total_lvl;
		public uint eqp_talent_total_lvl;
		public uint eqp_fh_total_lvl;
		public uint extra_add_all_atk_val;
		public uint direct_sub_def;
		public uint direct_add_all_atk;
		public uint mexatk;
		public uint mexper_add;
		public uint direct_sub_all_atk_bak;
		public uint direct_sub_atker_atk;
		public uint matk;
		public uint mdef;
		public uint phoneverify;
		public uint mdef_add;
		public List<msg_rmis_tar> rmis_mis_tar;
		public msg_pro_shield pro_shield;
		/// <summary>
		/// Shares msg_pro_shield with pro_shield. writebyte sends both through one loop, pro_shield
		/// first, and readbyte must read them in that same order.
		/// </summary>
		public msg_pro_shield iron_shield;
		public List<msg_nob_break> nob_break;
		public uint tmgx_pt;
		public msg_wing_info wing_info;
		/// <summary>
		/// magic_info is sent with the wear fields, like wing_info. guard_info omits wear_id and
		/// wear_flag in both methods, so after reading its wear fields keep whatever msg_wing_info
		/// starts with.
		/// </summary>
		public msg_wing_info magic_info;
		public msg_wing_info guard_info;
		public uint magicbpt;
		public List<msg_strengthen_lv> new_flvl;
		public uint add_login_days;
		public msg_month_card month_card;

		/// <summary>
		/// Stores the message type in msg_type_ so the base class carries this message's id.
		/// </summary>
		public s2c_join_world_res()
		{
			msg_type_ = t_msg_type;
		}

		/// <summary>
		/// Reads the fields but never assigns to them. All bit output comes from the local
		/// BitsArray and the nested helpers below, which capture it.
		/// </summary>
		public override byte[] writebyte()
		{
			// Its return value is not used; the payload is built only from the BitsArray below.
			base.writebyte();

			// The mirror of readbyte, field for field. An optional field is sent when it holds
			// something other than its default (0, null, an empty string, or -9999999 where that
			// marks "not sent"); a count that has no presence bit before it is always sent, 0 for a
			// null list.
			BitsArray buff = new BitsArray();
			// arrayLen and j are shared by every counted loop at this level. Each loop reassigns
			// arrayLen and resets j to 0 before use, so the order of loops does not matter to
			// them.
			uint arrayLen = 0;
			uint j = 0;
			// Writes the presence bit and then, only when present, val in bits bits. The caller
			// decides presence: opt(teamid != 0, teamid, 12) with teamid 0 writes one false bit,
			// and with teamid 7 it writes 13 bits.
			void opt(bool barrayExist, uint val, uint bits)
			{
				buff.write_bool(barrayExist);
				if( barrayExist )
					buff.write_uint(val, bits);
			}
			// Maps the -9999999 marker to absent. Any other value is cast to uint and written in
			// bits bits: db_divorced 1 writes true then 1 in 2 bits, while -9999999 writes only
			// false.
			void optInt(int val, uint bits)
			{
				opt(val != -9999999, (uint)val, bits);
			}
			// Writes one tutor record as a flag, then id, line and line_lvl at 12 bits each, then
			// is_active, 38 bits when present. The 0/false fallbacks that callers pass for a null
			// object are never written, because the flag is then false.
			void optEdu(bool barrayExist, uint id, uint line, uint line_lvl, bool is_active)
			{
				buff.write_bool(barrayExist);
				if( barrayExist ) {
					buff.write_uint(id, 12);
					buff.write_uint(line, 12);
					buff.write_uint(line_lvl, 12);
					buff.write_bool(is_active);
				}
			}
			// wear decides whether wear_id (32 bits) and wear_flag (4 bits) sit between line_lvl
			// and auto. A present record is 169 bits with them and 133 without, and readbyte
			// expects them for wing_info and magic_info but not for guard_info.
			void optWing(msg_wing_info info, bool wear)
			{
				buff.write_bool(info != null);
				if( info != null ) {
					buff.write_uint(info.exp, 32);
					buff.write_uint(info.line, 32);
					buff.write_uint(info.line_lvl, 32);
					if( wear ) {
						buff.write_uint(info.wear_id, 32);
						buff.write_uint(info.wear_flag, 4);
					}
					buff.write_uint(info.auto, 4);
					buff.write_uint(info.lucky, 32);
				}
			}

			// Leading fixed block: every value here is written in full at its width with no
			// presence bit, in exactly the order readbyte reads them.
			buff.write_uint(prestige, 24);
			buff.write_uint(tcyb_lott, 24);
			buff.write_uint(tcyb_lott_cost, 24);
			buff.write_uint(room, 4);
			buff.write_uint(map_id, 12);
			buff.write_uint(iid, 12);
			buff.write_uint(cid, 24);
			buff.write_uint(uid, 32);
			buff.write_uint(gold, 32);
			buff.write_uint(yb, 32);
			buff.write_uint(ybpt, 32);
			buff.write_uint(bndyb, 32);
			buff.write_uint(batpt, 32);
			buff.write_uint(nobpt, 32);
			buff.write_uint(fhpt, 32);
			// A null name is written as an empty string, so the string slot is always present and
			// the fields after it stay aligned.
			buff.write_str(name ?? string.Empty);
			buff.write_uint(level, 10);
			buff.write_uint(congcnt, 5);
			buff.write_uint(congexp, 32);
			// Only one bit wide, so only 0 or 1 survives the trip.
			buff.write_uint(cexp_get, 1);
			buff.write_uint(exp, 32);
			buff.write_uint(expex, 8);
			buff.write_uint(hp, 32);
			buff.write_uint(mp, 24);
			buff.write_uint(max_hp, 32);
			buff.write_uint(max_mp, 24);
			buff.write_uint(dp, 32);
			buff.write_uint(max_dp, 32);
			buff.write_uint(angery_v, 32);
			buff.write_uint(x, 15);
			buff.write_uint(y, 15);
			buff.write_uint(speed, 10);
			buff.write_uint(face, 3);
			buff.write_uint(invisible, 2);
			buff.write_uint(carr, 4);
			buff.write_uint(carrlvl, 5);
			buff.write_uint(resetlvl, 4);
			buff.write_uint(meriv, 24);
			buff.write_uint(skilv, 24);
			buff.write_uint(noblv, 8);
			// nobshow gets a presence bit plus one bool rather than a width, so it is either 1 or
			// 2 bits long.
			buff.write_bool(nobshow != null);
			if( nobshow != null )
				buff.write_bool(nobshow._bool);
			// Both shields use the 32-bit optInt, so 0 is sent as a real value and only -9999999
			// counts as absent.
			optInt(shield, 32);
			optInt(max_shield, 32);
			opt(extra_add_all_atk != 0, extra_add_all_atk, 32);
			opt(extra_sub_all_atk != 0, extra_sub_all_atk, 32);
			// These three are signed, so write_int is used, and presence is decided by != 0 rather
			// than by the -9999999 marker.
			buff.write_bool(shield_recovery_add != 0);
			if( shield_recovery_add != 0 )
				buff.write_int(shield_recovery_add, 32);
			buff.write_bool(shield_in_add != 0);
			if( shield_in_add != 0 )
				buff.write_int(shield_in_add, 32);
			buff.write_bool(shield_subdmg != 0);
			if( shield_subdmg != 0 )
				buff.write_int(shield_subdmg, 32);
			// pet_breeder_lvl and pet_breeder_pt are fixed-width and always sent; the award list
			// after them has no presence bit.
			buff.write_uint(pet_breeder_lvl, 8);
			buff.write_uint(pet_breeder_pt, 32);
			// A null list is written as a count of 0. Each entry then costs 8 bits (6 for level, 2
			// for awd), so a 3-entry list costs 6 + 24 bits.
			arrayLen = pet_breeder_awd == null ? 0 : (uint)pet_breeder_awd.Count;
			buff.write_uint(arrayLen, 6);
			for( j = 0; j < arrayLen; j++){
				buff.write_uint(pet_breeder_awd[(int)j].level, 6);
				buff.write_uint(pet_breeder_awd[(int)j].awd, 2);
			}
			buff.write_uint(achpt, 32);
			buff.write_uint(sex, 1);
			// pk_v is the one signed value in this fixed run, written with write_int in 10 bits.
			buff.write_int(pk_v, 10);
			buff.write_uint(rednm, 3);
			buff.write_uint(adult, 1);
			buff.write_uint(freelot, 1);
			buff.write_uint(gm, 3);
			buff.write_uint(platid, 5);
			buff.write_uint(guid_gm, 2);
			buff.write_uint(line, 4);
			buff.write_bool(in_pczone);
			buff.write_uint(vip, 4);
			buff.write_uint(pvip, 4);
			buff.write_uint(ypvip, 4);
			// The three platform VIP levels are sent only when nonzero; platvip and platyvip take
			// 5 bits each, and supervip takes 2.
			opt(platvip != 0, platvip, 5);
			opt(platyvip != 0, platyvip, 5);
			opt(supervip != 0, supervip, 2);
			// pf is always present as a string slot, with null sent as empty, so it is never
			// skipped.
			buff.write_str(pf ?? string.Empty);
			// With the default empty list this writes true and a count of 0. Each entry is a
			// string plus four presence-flagged 5-bit values, so an entry with all four at zero
			// costs the string plus 4 bits.
			buff.write_bool(pvipinfo != null);
			if( pvipinfo != null ) {
				// The count is written straight from Count in 4 bits, so only 0 to 15 entries fit.
				buff.write_uint((uint)pvipinfo.Count, 4);
				foreach( msg_pvipinfo info in pvipinfo ) {
					buff.write_str(info.pf ?? string.Empty);
					opt(info.pvip != 0, info.pvip, 5);
					opt(info.ypvip != 0, info.ypvip, 5);
					opt(info.platvip != 0, info.platvip, 5);
					opt(info.platyvip != 0, info.platyvip, 5);
				}
			}
			// Second fixed block: all of these are written every time, up to cdol_tm; the four
			// point values from soulpt on are signed.
			buff.write_uint(prizelvl, 8);
			buff.write_uint(crttm, 32);
			buff.write_uint(mlmisid, 16);
			buff.write_uint(mline_awd, 16);
			buff.write_bool(carrchief);
			buff.write_bool(fjoin);
			buff.write_uint(camp, 2);
			buff.write_uint(free_frgcnt, 4);
			buff.write_uint(resetlvl_cnt, 8);
			buff.write_uint(worldlvl, 8);
			buff.write_uint(marryid, 16);
			buff.write_uint(mate_cid, 24);
			// Signed 24-bit values, written with write_int and read with read_int, so negatives
			// survive directly rather than through a uint cast.
			buff.write_int(soulpt, 24);
			buff.write_int(shoppt, 24);
			buff.write_int(lotexpt, 24);
			buff.write_int(hexp, 24);
			buff.write_uint(total_cost_yb, 32);
			buff.write_uint(cdol_tm, 32);
			// The three marriage values are sent through optInt, so each is either a false bit or
			// a flag plus 16, 2 or 16 bits.
			optInt(db_marryid, 16);
			optInt(db_divorced, 2);
			optInt(db_marry_lv, 16);
			opt(vip_grow_val != 0, vip_grow_val, 32);
			opt(teamid != 0, teamid, 12);
			// One flag covers the four clan values and the clanstat list together, so a non-null
			// but empty clanstat alone is enough to send the whole clan block.
			bool inClan = clanid != 0 || cltechcnt != 0 || cltecdtm != 0 || clanawd != 0 || clanstat != null;
			buff.write_bool(inClan);
			if( inClan ) {
				buff.write_uint(clanid, 20);
				buff.write_uint(cltechcnt, 4);
				buff.write_uint(cltecdtm, 32);
				buff.write_uint(clanawd, 1);
				// Count without its own presence bit, 0 for null; each entry is 8 + 7 + 32 = 47
				// bits.
				arrayLen = clanstat == null ? 0 : (uint)clanstat.Count;
				buff.write_uint(arrayLen, 4);
				for( j = 0; j < arrayLen; j++){
					buff.write_uint(clanstat[(int)j].id, 8);
					buff.write_uint(clanstat[(int)j].lvl, 7);
					buff.write_uint(clanstat[(int)j].end_tm, 32);
				}
			}
			// Flagged list with a 4-bit count and 16 bits per entry (8 for skid, 8 for sklvl).
			buff.write_bool(clanskill != null);
			if( clanskill != null ) {
				buff.write_uint((uint)clanskill.Count, 4);
				foreach( msg_clanskill clsk in clanskill ) {
					buff.write_uint(clsk.skid, 8);
					buff.write_uint(clsk.sklvl, 8);
				}
			}
			// The only list here with an 8-bit count, up to 255 entries. Each entry is a 16-bit id
			// followed by two presence-flagged 10-bit rates that are sent only when nonzero.
			buff.write_bool(merge_rate != null);
			if( merge_rate != null ) {
				buff.write_uint((uint)merge_rate.Count, 8);
				foreach( msg_merge_rate rate in merge_rate ) {
					buff.write_uint(rate.id, 16);
					opt(rate.succ_subrate != 0, rate.succ_subrate, 10);
					opt(rate.fail_addrate != 0, rate.fail_addrate, 10);
				}
			}
			// With no presence bit, a null olawd is written as three zeros (6 + 6 + 20 bits) so
			// the bit position stays fixed.
			buff.write_uint(olawd == null ? 0 : olawd.aid, 6);
			buff.write_uint(olawd == null ? 0 : olawd.gid, 6);
			buff.write_uint(olawd == null ? 0 : olawd.tmleft, 20);
			// maxdmis and mergstnlvl are 4-bit values, and autofinlvl is 1 bit; each is sent only
			// when nonzero.
			opt(maxdmis != 0, maxdmis, 4);
			opt(mergstnlvl != 0, mergstnlvl, 4);
			opt(autofinlvl != 0, autofinlvl, 1);
			// Equipment count in 5 bits (0 to 31) with no presence bit, 0 for null.
			arrayLen = eqp == null ? 0 : (uint)eqp.Count;
			buff.write_uint(arrayLen, 5);
			for( j = 0; j < arrayLen; j++){
				// Each item sends tpid (16) and flvl (5) unconditionally, then a run of flagged
				// extras in the order readbyte expects.
				EquipInfo e = eqp[(int)j];
				buff.write_uint(e.tpid, 16);
				buff.write_uint(e.flvl, 5);
				// Only whether exatt is zero crosses the wire. readbyte rebuilds 0 from true and
				// -1 from false, so an exatt of 3 arrives as -1.
				buff.write_bool(e.exatt == 0);
				// Uses the 32-bit optInt, so flvl_exp is sent unless it holds -9999999.
				optInt(e.flvl_exp, 32);
				// avatar_id and avatar_expire share one flag and are sent together when either is
				// nonzero. An id of 5 with an expiry of 0 still sends both, 64 bits in all.
				buff.write_bool(e.avatar_id != 0 || e.avatar_expire != 0);
				if( e.avatar_id != 0 || e.avatar_expire != 0 ) {
					buff.write_uint(e.avatar_id, 32);
					buff.write_uint(e.avatar_expire, 32);
				}
				// The additional attribute goes behind one flag, with att_id and att_lvl at 32
				// bits each.
				buff.write_bool(e.addition_att != null);
				if( e.addition_att != null ) {
					buff.write_uint(e.addition_att.att_id, 32);
					buff.write_uint(e.addition_att.att_lvl, 32);
				}
				// fh takes 5 bits and is sent only when nonzero.
				opt(e.fh != 0, e.fh, 5);
			}
			// The states flag is followed by a 7-bit count of state_par, 0 when the list is null;
			// each entry is 9 + 16 + 32 + 32 bits.
			buff.write_bool(states != null);
			if( states != null ) {
				arrayLen = states.state_par == null ? 0 : (uint)states.state_par.Count;
				buff.write_uint(arrayLen, 7);
				for( j = 0; j < arrayLen; j++){
					msg_state_par state = states.state_par[(int)j];
					buff.write_uint(state.id, 9);
					// par, start_tm and end_tm are ints cast to uint here. readbyte casts them
					// back after an unsigned read, so par returns within 0 to 65535 and the 32-bit
					// times keep their full bit pattern.
					buff.write_uint((uint)state.par, 16);
					buff.write_uint((uint)state.start_tm, 32);
					buff.write_uint((uint)state.end_tm, 32);
				}
			}
			// bstates reuses msg_state_par with a different layout: 6-bit id, 32-bit par and
			// end_tm, with no start_tm. A maintainer must not copy the states loop here.
			buff.write_bool(bstates != null);
			if( bstates != null ) {
				buff.write_uint((uint)bstates.Count, 4);
				foreach( msg_state_par state in bstates ) {
					// The 6-bit id limits buff state ids to 0 to 63 on the wire.
					buff.write_uint(state.id, 6);
					buff.write_uint((uint)state.par, 32);
					buff.write_uint((uint)state.end_tm, 32);
				}
			}
			// This list and the next two share one layout: a flag, a 4-bit count, and 22 bits per
			// entry (6 for cnt, 16 for item_id).
			buff.write_bool(dmktitm_buy_lottery != null);
			if( dmktitm_buy_lottery != null ) {
				buff.write_uint((uint)dmktitm_buy_lottery.Count, 4);
				foreach( msg_dmktitm_buy_lottery buy in dmktitm_buy_lottery ) {
					buff.write_uint(buy.cnt, 6);
					buff.write_uint(buy.item_id, 16);
				}
			}
			buff.write_bool(dmktitm_buy != null);
			if( dmktitm_buy != null ) {
				buff.write_uint((uint)dmktitm_buy.Count, 4);
				foreach( msg_dmktitm_buy buy in dmktitm_buy ) {
					buff.write_uint(buy.cnt, 6);
					buff.write_uint(buy.item_id, 16);
				}
			}
			buff.write_bool(dmktitm_buy_hexp != null);
			if( dmktitm_buy_hexp != null ) {
				buff.write_uint((uint)dmktitm_buy_hexp.Count, 4);
				foreach( msg_dmktitm_buy_hexp buy in dmktitm_buy_hexp ) {
					buff.write_uint(buy.cnt, 6);
					buff.write_uint(buy.item_id, 16);
				}
			}
			// skcds and itmcds share one layout: a flag, a 7-bit count (up to 127), and 57 bits
			// per entry (9 for cdtp, 32 for cdtm, 16 for id).
			buff.write_bool(skcds != null);
			if( skcds != null ) {
				buff.write_uint((uint)skcds.Count, 7);
				foreach( msg_skcds cd in skcds ) {
					buff.write_uint(cd.cdtp, 9);
					buff.write_uint(cd.cdtm, 32);
					buff.write_uint(cd.id, 16);
				}
			}
			buff.write_bool(itmcds != null);
			if( itmcds != null ) {
				buff.write_uint((uint)itmcds.Count, 7);
				foreach( msg_itmcds cd in itmcds ) {
					buff.write_uint(cd.cdtp, 9);
					buff.write_uint(cd.cdtm, 32);
					buff.write_uint(cd.id, 16);
				}
			}
			// The mission count has no presence bit and is written as 0 for null.
			arrayLen = this.misacept == null ? 0 : (uint)this.misacept.Count;
			buff.write_uint(arrayLen, 8);
			for( j = 0; j < arrayLen; j++){
				misacept mis = this.misacept[(int)j];
				// misid takes 15 bits (0 to 32767), and cntleft is sent only when nonzero.
				buff.write_uint(mis.misid, 15);
				opt(mis.cntleft != 0, mis.cntleft, 7);
				// The kill and collect lists are each flagged with a 4-bit count. Kill counts use
				// 9 bits (0 to 511) and collect counts use 8 bits (0 to 255).
				buff.write_bool(mis.km != null);
				if( mis.km != null ) {
					buff.write_uint((uint)mis.km.Count, 4);
					foreach( km k in mis.km ) {
						buff.write_uint(k.monid, 16);
						buff.write_uint(k.cnt, 9);
					}
				}
				buff.write_bool(mis.colm != null);
				if( mis.colm != null ) {
					buff.write_uint((uint)mis.colm.Count, 4);
					foreach( colm c in mis.colm ) {
						buff.write_uint(c.monid, 16);
						buff.write_uint(c.cnt, 8);
					}
				}
				// These four use uint.MaxValue as absent, so 0 is a real value: kp 0 writes true
				// plus seven zero bits, while kp uint.MaxValue writes a single false bit.
				opt(mis.kp != uint.MaxValue, mis.kp, 7);
				opt(mis.pzkp != uint.MaxValue, mis.pzkp, 7);
				opt(mis.pzckp != uint.MaxValue, mis.pzckp, 1);
				opt(mis.fintm != uint.MaxValue, mis.fintm, 32);
			}
			// The current pet goes out as seven fixed-width numbers followed by its name string,
			// with a null name sent as empty.
			buff.write_bool(curpet != null);
			if( curpet != null ) {
				buff.write_uint(curpet.petid, 16);
				buff.write_uint(curpet.tpid, 12);
				buff.write_uint(curpet.qual, 4);
				buff.write_uint(curpet.lvl, 10);
				buff.write_uint(curpet.attper, 7);
				buff.write_uint(curpet.exp, 32);
				buff.write_uint(curpet.actp, 7);
				buff.write_str(curpet.name ?? string.Empty);
			}
			// Level-prize count in 6 bits (0 to 63) with no presence bit, 0 for null.
			arrayLen = lvlprize == null ? 0 : (uint)lvlprize.Count;
			buff.write_uint(arrayLen, 6);
			for( j = 0; j < arrayLen; j++){
				// Each prize sends ltpid in 12 bits and diff_lvl behind a flag, only when it is
				// nonzero.
				buff.write_uint(lvlprize[(int)j].ltpid, 12);
				opt(lvlprize[(int)j].diff_lvl != 0, lvlprize[(int)j].diff_lvl, 7);
			}
			// mount_skil_act takes 12 bits and is sent only when nonzero. The mount record that
			// follows is flagged and ends with ride as one bool.
			opt(mount_skil_act != 0, mount_skil_act, 12);
			buff.write_bool(mount != null);
			if( mount != null ) {
				buff.write_uint(mount.lvl, 12);
				buff.write_uint(mount.qual, 4);
				buff.write_uint(mount.exp, 32);
				buff.write_bool(mount.ride);
			}
			buff.write_bool(mount_quals != null);
			if( mount_quals != null ) {
				buff.write_uint((uint)mount_quals.Count, 4);
				foreach( msg_mount_quals qual in mount_quals ) {
					buff.write_uint(qual.lvl, 12);
					buff.write_uint(qual.qual, 4);
				}
			}
			// Each entry is rid in 10 bits and fcnt in 3 bits, so fcnt can only carry 0 to 7. The
			// 5-bit count allows 31 entries.
			buff.write_bool(rmis_fin != null);
			if( rmis_fin != null ) {
				buff.write_uint((uint)rmis_fin.Count, 5);
				foreach( rmis_fin fin in rmis_fin ) {
					buff.write_uint(fin.rid, 10);
					buff.write_uint(fin.fcnt, 3);
				}
			}
			// Each lvlshare entry sends tp, cntleft and buycnt at fixed widths, then costbuycnt
			// through optInt.
			buff.write_bool(lvlshare != null);
			if( lvlshare != null ) {
				buff.write_uint((uint)lvlshare.Count, 5);
				foreach( msg_lvlshare share in lvlshare ) {
					buff.write_uint(share.tp, 4);
					buff.write_uint(share.cntleft, 8);
					buff.write_uint(share.buycnt, 8);
					// costbuycnt uses the 8-bit optInt, so -9999999 means absent and 0 is sent as
					// a real value.
					optInt(share.costbuycnt, 8);
				}
			}
			// The six tutor records go out in a fixed order (monster, equip, weapon, pet, baobao,
			// wing), and readbyte fills them in that same order.
			optEdu(edu_monster != null, edu_monster?.id ?? 0, edu_monster?.line ?? 0, edu_monster?.line_lvl ?? 0, edu_monster?.is_active ?? false);
			optEdu(edu_equip != null, edu_equip?.id ?? 0, edu_equip?.line ?? 0, edu_equip?.line_lvl ?? 0, edu_equip?.is_active ?? false);
			optEdu(edu_weapon != null, edu_weapon?.id ?? 0, edu_weapon?.line ?? 0, edu_weapon?.line_lvl ?? 0, edu_weapon?.is_active ?? false);
			optEdu(edu_pet != null, edu_pet?.id ?? 0, edu_pet?.line ?? 0, edu_pet?.line_lvl ?? 0, edu_pet?.is_active ?? false);
			optEdu(edu_baobao != null, edu_baobao?.id ?? 0, edu_baobao?.line ?? 0, edu_baobao?.line_lvl ?? 0, edu_baobao?.is_active ?? false);
			optEdu(edu_wing != null, edu_wing?.id ?? 0, edu_wing?.line ?? 0, edu_wing?.line_lvl ?? 0, edu_wing?.is_active ?? false);
			// These four uint totals count 0 as absent. The four int totals that follow use the
			// -9999999 marker instead, so 0 is sent for them.
			opt(eqp_flvl_total_lvl != 0, eqp_flvl_total_lvl, 24);
			opt(eqp_stone_total_lvl != 0, eqp_stone_total_lvl, 24);
			opt(eqp_talent_total_lvl != 0, eqp_talent_total_lvl, 24);
			opt(eqp_fh_total_lvl != 0, eqp_fh_total_lvl, 24);
			optInt(eqp_grdlvl_total_lvl, 24);
			optInt(eqp_suit_total_lvl, 24);
			optInt(eqp_aw_total_lvl_id, 24);
			optInt(eqp_fpe_total_lvl_id, 24);
			// extra_add_all_atk_val is a uint sent when nonzero, while its counterpart
			// extra_sub_all_atk_val is an int sent unless -9999999. The two treat 0 differently.
			opt(extra_add_all_atk_val != 0, extra_add_all_atk_val, 24);
			optInt(extra_sub_all_atk_val, 24);
			opt(direct_sub_def != 0, direct_sub_def, 24);
			opt(direct_add_all_atk != 0, direct_add_all_atk, 24);
			opt(mexatk != 0, mexatk, 24);
			opt(mexper_add != 0, mexper_add, 24);
			opt(direct_sub_all_atk_bak != 0, direct_sub_all_atk_bak, 24);
			opt(direct_sub_atker_atk != 0, direct_sub_atker_atk, 24);
			opt(matk != 0, matk, 24);
			opt(mdef != 0, mdef, 24);
			// phoneverify takes only 2 bits (0 to 3), and mdef_add takes 16.
			opt(phoneverify != 0, phoneverify, 2);
			opt(mdef_add != 0, mdef_add, 16);
			// Each target entry is 16 + 8 + 8 + 16 + 16 + 4 = 68 bits, and the 5-bit count allows
			// up to 31 entries.
			buff.write_bool(rmis_mis_tar != null);
			if( rmis_mis_tar != null ) {
				buff.write_uint((uint)rmis_mis_tar.Count, 5);
				foreach( msg_rmis_tar tar in rmis_mis_tar ) {
					buff.write_uint(tar.mistarid, 16);
					buff.write_uint(tar.cnt_type, 8);
					buff.write_uint(tar.cnt, 8);
					buff.write_uint(tar.cnt_tar, 16);
					buff.write_uint(tar.acpmis, 16);
					buff.write_uint(tar.type, 4);
				}
			}
			// Putting both shields in an array lets one loop write them in order, pro_shield and
			// then iron_shield, each as a flag plus 7 + 7 + 32 bits.
			msg_pro_shield[] shields = { pro_shield, iron_shield };
			foreach( msg_pro_shield sh in shields ) {
				buff.write_bool(sh != null);
				if( sh != null ) {
					buff.write_uint(sh.line, 7);
					buff.write_uint(sh.line_lvl, 7);
					buff.write_uint(sh.pt, 32);
				}
			}
			// user_name is flagged, unlike name and pf, so an empty value costs one bit.
			buff.write_bool(!string.IsNullOrEmpty(user_name));
			if( !string.IsNullOrEmpty(user_name) )
				buff.write_str(user_name);
			// Each entry is lvl in 8 bits, exp in 20 bits (0 to 1048575) and nobtp in 4 bits.
			buff.write_bool(nob_break != null);
			if( nob_break != null ) {
				buff.write_uint((uint)nob_break.Count, 4);
				foreach( msg_nob_break nob in nob_break ) {
					buff.write_uint(nob.lvl, 8);
					buff.write_uint(nob.exp, 20);
					buff.write_uint(nob.nobtp, 4);
				}
			}
			// tmgx_pt is a 32-bit value sent only when nonzero.
			opt(tmgx_pt != 0, tmgx_pt, 32);
			// From here to gs_lot_low_pt every value goes through optInt with the -9999999 marker.
			// A negative value other than the marker is cast to uint before the 24-bit write, and
			// readbyte reads it back as unsigned.
			optInt(extra_add_all_atk_val_permill, 24);
			optInt(gs_eqp_bpt, 24);
			optInt(mexdmg, 24);
			optInt(mexdmg_add, 24);
			optInt(client_atkrange, 24);
			optInt(direct_sub_atker_matk, 24);
			optInt(fix_create_cha, 2);
			optInt(create_cha_id, 6);
			optInt(create_cha_extend_awd, 6);
			optInt(real_mexatk_add_dmg_permill, 24);
			optInt(def_die_rate, 24);
			optInt(def_die_recover_hp, 24);
			optInt(low_hp_per_extra_add_all_atk_val, 24);
			optInt(low_hp_per_extra_add_all_atk_rate, 24);
			optInt(low_hp_per_extra_add_all_atk, 24);
			optInt(low_hp_per_mp2def_val, 24);
			optInt(low_hp_per_cost_mp_val, 24);
			optInt(low_hp_per_mp2def_rate, 24);
			optInt(low_hp_per_mp2def, 24);
			optInt(tar_low_hp_per_mexper_add_val, 24);
			optInt(tar_low_hp_per_mexper_add, 24);
			optInt(def_exper_add, 24);
			optInt(def_atk_times_add_atk, 24);
			optInt(low_hp_per_extra_sub_all_atk_val, 24);
			optInt(low_hp_per_extra_sub_all_atk, 24);
			optInt(next_add_hp_tm, 24);
			optInt(passive_add_hp_per, 24);
			optInt(gs_lot_low_pt, 14);
			// Both of these carry the wear fields; guard_info below is written without them,
			// matching readbyte's layout for each.
			optWing(wing_info, true);
			optWing(magic_info, true);
			optWing(guard_info, false);
			// magicbpt is a 32-bit value sent only when nonzero.
			opt(magicbpt != 0, magicbpt, 32);
			// Each entry is pos in 8 bits and lvl in 12 bits, behind a flag and a 4-bit count.
			buff.write_bool(new_flvl != null);
			if( new_flvl != null ) {
				buff.write_uint((uint)new_flvl.Count, 4);
				foreach( msg_strengthen_lv lv in new_flvl ) {
					buff.write_uint(lv.pos, 8);
					buff.write_uint(lv.lvl, 12);
				}
			}
			// Unlike the optInt fields, dmispt goes through write_int, so a negative value other
			// than the marker is kept as a signed 24-bit number.
			buff.write_bool(dmispt != -9999999);
			if( dmispt != -9999999 )
				buff.write_int(dmispt, 24);
			// add_login_days is a 32-bit value sent only when nonzero.
			opt(add_login_days != 0, add_login_days, 32);
			buff.write_bool(month_card != null);
			if( month_card != null ) {
				// actice takes 4 bits and day takes 8; can_fatch follows through optInt in 4 bits,
				// so it is nested inside the month_card flag.
				buff.write_uint(month_card.actice, 4);
				buff.write_uint(month_card.day, 8);
				optInt(month_card.can_fatch, 4);
			}
			// The payload is wrapped by msg_bits.pack_rpc with the type offset by
			// message_define.S2C_RPC_BASE_ID, and that result is what the method returns.
			return msg_bits.pack_rpc(t_msg_type - message_define.S2C_RPC_BASE_ID, buff);
		}

		/// <summary>
		/// Fills this instance from buff in writebyte's order and returns it. Fields whose flag is
		/// false, or whose block is skipped because too few bits remain, keep what they held before
		/// the call, so a reused instance can carry values over from an earlier message.
		/// </summary>
		public override Iclient_requst readbyte(BitsArray buff)
		{
			// The base read runs on the same buffer first, so the reads below start wherever it
			// leaves the read position.
			base.readbyte(buff);
			
			// arrayLen and j serve the top-level lists. arrayLen1 and j1 are kept separate for the
			// kill list nested in each mission, so the outer mission counter j is not overwritten.
			uint arrayLen = 0;
			uint j = 0;
			uint arrayLen1 = 0;
			uint j1 = 0;
			// The fixed block is read without checking the remaining bits, so it relies on the
			// sender always writing it in full.
			prestige = buff.read_uint(24);
			tcyb_lott = buff.read_uint(24);
			tcyb_lott_cost = buff.read_uint(24);
			room = buff.read_uint(4);
			map_id = buff.read_uint(12);
			iid = buff.read_uint(12);
			cid = buff.read_uint(24);
			uid = buff.read_uint(32);
			gold = buff.read_uint(32);
			yb = buff.read_uint(32);
			ybpt = buff.read_uint(32);
			bndyb = buff.read_uint(32);
			batpt = buff.read_uint(32);
			nobpt = buff.read_uint(32);
			fhpt = buff.read_uint(32);
			// read_str takes a whole string slot, and writebyte always writes one, with null sent
			// as empty.
			name = buff.read_str();
			level = buff.read_uint(10);
			congcnt = buff.read_uint(5);
			congexp = buff.read_uint(32);
			cexp_get = buff.read_uint(1);
			exp = buff.read_uint(32);
			expex = buff.read_uint(8);
			hp = buff.read_uint(32);
			mp = buff.read_uint(24);
			max_hp = buff.read_uint(32);
			max_mp = buff.read_uint(24);
			dp = buff.read_uint(32);
			max_dp = buff.read_uint(32);
			angery_v = buff.read_uint(32);
			x = buff.read_uint(15);
			y = buff.read_uint(15);
			speed = buff.read_uint(10);
			face = buff.read_uint(3);
			invisible = buff.read_uint(2);
			carr = buff.read_uint(4);
			carrlvl = buff.read_uint(5);
			resetlvl = buff.read_uint(4);
			meriv = buff.read_uint(24);
			skilv = buff.read_uint(24);
			noblv = buff.read_uint(8);
			//optional nobshow
			if( buff.read_bits_available() > 1 ) {
				// Reached only when more than one bit remains. With exactly one bit or none left,
				// the flag is not consumed and nobshow keeps its current value, and the same holds
				// for each later optional field in this method.
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// The bool read next becomes the Variant through a cast, mirroring writebyte,
					// which sends only nobshow._bool.
					nobshow = new Variant();
					nobshow = (Variant)buff.read_bool();
				}
			}
			//optional shield
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// Read as unsigned 32 bits and cast to int, which gives back a negative value
					// written by optInt's uint cast.
					shield = (int)buff.read_uint(32);
				}
			}
			//optional max_shield
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					max_shield = (int)buff.read_uint(32);
				}
			}
			//optional extra_add_all_atk
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					extra_add_all_atk = buff.read_uint(32);
				}
			}
			//optional extra_sub_all_atk
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					extra_sub_all_atk = buff.read_uint(32);
				}
			}
			//optional shield_recovery_add
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// Signed read matching writebyte's write_int, so shield_recovery_add can come
					// back negative without a cast.
					shield_recovery_add = buff.read_int(32);
				}
			}
			//optional shield_in_add
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					shield_in_add = buff.read_int(32);
				}
			}
			//optional shield_subdmg
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					shield_subdmg = buff.read_int(32);
				}
			}
			pet_breeder_lvl = buff.read_uint(8);
			pet_breeder_pt = buff.read_uint(32);
			//optional klog_kkg_pb_awdGroup
			if( buff.read_bits_available() >= 6 ) {
				// Reached when at least 6 bits remain; there is no flag, because writebyte always
				// sends this count. A new list replaces the old one even when the count is 0.
				pet_breeder_awd = new List<msg_pet_breeder_awd>();
				arrayLen = buff.read_uint(6);
				for( j = 0; j < arrayLen; j++){
					msg_pet_breeder_awd pet_breeder_awd_optional_entity = new msg_pet_breeder_awd();
					pet_breeder_awd_optional_entity.level = buff.read_uint(6);
					pet_breeder_awd_optional_entity.awd = buff.read_uint(2);
					//把对象放到数组里
					pet_breeder_awd.Add(pet_breeder_awd_optional_entity);
				}	
			}
			// Second fixed block, read in writebyte's order without checking the remaining bits.
			achpt = buff.read_uint(32);
			sex = buff.read_uint(1);
			pk_v = buff.read_int(10);
			rednm = buff.read_uint(3);
			adult = buff.read_uint(1);
			freelot = buff.read_uint(1);
			gm = buff.read_uint(3);
			platid = buff.read_uint(5);
			guid_gm = buff.read_uint(2);
			line = buff.read_uint(4);
			in_pczone = buff.read_bool();
			vip = buff.read_uint(4);
			pvip = buff.read_uint(4);
			ypvip = buff.read_uint(4);
			//optional platvip
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					platvip = buff.read_uint(5);
				}
			}
			//optional platyvip
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					platyvip = buff.read_uint(5);
				}
			}
			//optional supervip
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					supervip = buff.read_uint(2);
				}
			}
			// pf has no flag; writebyte always sends a string here, with null sent as empty.
			pf = buff.read_str();
			//optional pvipinfoGroup
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				// The flag is consumed first, but the list is rebuilt only if more than 4 bits
				// still remain. Otherwise pvipinfo keeps its previous value, which on a fresh
				// instance is the empty list from its initialiser.
				if( barrayExist && buff.read_bits_available() > 4) {
					pvipinfo = new List<msg_pvipinfo>();
					arrayLen = buff.read_uint(4);
					for( j = 0; j < arrayLen; j++){
						msg_pvipinfo pvipinfo_optional_entity = new msg_pvipinfo();
						pvipinfo_optional_entity.pf = buff.read_str();
						//optional pvip
						if( buff.read_bits_available() > 1 ) {
							// Entry-level flags use barrayExist1 so they do not collide with the
							// outer barrayExist in the same scope.
							bool barrayExist1 = buff.read_bool();
							if( barrayExist1 ) {
								pvipinfo_optional_entity.pvip = buff.read_uint(5);
							}
						}
						//optional ypvip
						if( buff.read_bits_available() > 1 ) {
							bool barrayExist1 = buff.read_bool();
							if( barrayExist1 ) {
								pvipinfo_optional_entity.ypvip = buff.read_uint(5);
							}
						}
						//optional platvip
						if( buff.read_bits_available() > 1 ) {
							bool barrayExist1 = buff.read_bool();
							if( barrayExist1 ) {
								pvipinfo_optional_entity.platvip = buff.read_uint(5);
							}
						}
						//optional platyvip
						if( buff.read_bits_available() > 1 ) {
							bool barrayExist1 = buff.read_bool();
							if( barrayExist1 ) {
								pvipinfo_optional_entity.platyvip = buff.read_uint(5);
							}
						}
						//把对象放到数组里
						pvipinfo.Add(pvipinfo_optional_entity);
					}	
				}
			}
			// Third fixed block, up to cdol_tm, read without any check on the remaining bits.
			prizelvl = buff.read_uint(8);
			crttm = buff.read_uint(32);
			mlmisid = buff.read_uint(16);
			mline_awd = buff.read_uint(16);
			carrchief = buff.read_bool();
			fjoin = buff.read_bool();
			camp = buff.read_uint(2);
			free_frgcnt = buff.read_uint(4);
			resetlvl_cnt = buff.read_uint(8);
			worldlvl = buff.read_uint(8);
			marryid = buff.read_uint(16);
			mate_cid = buff.read_uint(24);
			soulpt = buff.read_int(24);
			shoppt = buff.read_int(24);
			lotexpt = buff.read_int(24);
			hexp = buff.read_int(24);
			total_cost_yb = buff.read_uint(32);
			cdol_tm = buff.read_uint(32);
			//optional db_marryid
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// Read as a 16-bit unsigned value and cast to int, so a present value is 0 to
					// 65535; when absent, the field keeps -9999999.
					db_marryid = (int)buff.read_uint(16);
				}
			}
			//optional db_divorced
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// Only 2 bits, so a present db_divorced is 0 to 3.
					db_divorced = (int)buff.read_uint(2);
				}
			}
			//optional db_marry_lv
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					db_marry_lv = (int)buff.read_uint(16);
				}
			}
			//optional vip_grow_val
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					vip_grow_val = buff.read_uint(32);
				}
			}
			//optional teamid
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					teamid = buff.read_uint(12);
				}
			}
			//optional klog_kkg_clan
			if( buff.read_bits_available() > 1 ) {
				// One flag covers the four clan values and the clanstat count, matching
				// writebyte's inClan test.
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					clanid = buff.read_uint(20);
					cltechcnt = buff.read_uint(4);
					cltecdtm = buff.read_uint(32);
					clanawd = buff.read_uint(1);
					//optional clstGroup
					if( buff.read_bits_available() > 4 ) {
						// Reached whenever more than 4 bits remain, with no separate flag, because
						// writebyte always writes this count inside the clan block.
						clanstat = new List<msg_clanstat>();
						arrayLen = buff.read_uint(4);
						for( j = 0; j < arrayLen; j++){
							msg_clanstat clstat_optional_entity = new msg_clanstat();
							clstat_optional_entity.id = buff.read_uint(8);
							clstat_optional_entity.lvl = buff.read_uint(7);
							clstat_optional_entity.end_tm = buff.read_uint(32);
							//把对象放到数组里
							clanstat.Add(clstat_optional_entity);
						}	
					}
				}
			}
			//optional clskGroup
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				// clanskill gets a flag and then a 4-bit count, and is rebuilt only when more than
				// 4 bits remain after the flag.
				if( barrayExist && buff.read_bits_available() > 4) {
					clanskill = new List<msg_clanskill>();
					arrayLen = buff.read_uint(4);
					for( j = 0; j < arrayLen; j++){
						msg_clanskill clsk_optional_entity = new msg_clanskill();
						clsk_optional_entity.skid = buff.read_uint(8);
						clsk_optional_entity.sklvl = buff.read_uint(8);
						//把对象放到数组里
						clanskill.Add(clsk_optional_entity);
					}	
				}
			}
			//optional klog_mergerate_info_Group
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				// Needs more than 8 bits for its 8-bit count. Each entry then reads two flagged
				// 10-bit rates, which keep msg_merge_rate's starting values when absent.
				if( barrayExist && buff.read_bits_available() > 8) {
					merge_rate = new List<msg_merge_rate>();
					arrayLen = buff.read_uint(8);
					for( j = 0; j < arrayLen; j++){
						msg_merge_rate merge_rate_optional_entity = new msg_merge_rate();
						merge_rate_optional_entity.id = buff.read_uint(16);
						//optional succ_subrate
						if( buff.read_bits_available() > 1 ) {
							bool barrayExist1 = buff.read_bool();
							if( barrayExist1 ) {
								merge_rate_optional_entity.succ_subrate = buff.read_uint(10);
							}
						}
						//optional fail_addrate
						if( buff.read_bits_available() > 1 ) {
							bool barrayExist1 = buff.read_bool();
							if( barrayExist1 ) {
								merge_rate_optional_entity.fail_addrate = buff.read_uint(10);
							}
						}
						//把对象放到数组里
						merge_rate.Add(merge_rate_optional_entity);
					}	
				}
			}
			// Always allocated and read without a flag or a bit check, since writebyte always
			// sends these 32 bits, as zeros when olawd was null.
			olawd = new msg_olawd();
			olawd.aid = buff.read_uint(6);
			olawd.gid = buff.read_uint(6);
			olawd.tmleft = buff.read_uint(20);
			//optional maxdmis
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// maxdmis takes 4 bits, and the two flagged values after it take 4 bits and 1
					// bit.
					maxdmis = buff.read_uint(4);
				}
			}
			//optional mergstnlvl
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					mergstnlvl = buff.read_uint(4);
				}
			}
			//optional autofinlvl
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					autofinlvl = buff.read_uint(1);
				}
			}
			//optional eqpGroup
			if( buff.read_bits_available() > 5 ) {
				// No flag before this count; the list is rebuilt whenever more than 5 bits remain,
				// so a sent count of 0 yields an empty list.
				eqp = new List<EquipInfo>();
				arrayLen = buff.read_uint(5);
				for( j = 0; j < arrayLen; j++){
					EquipInfo eqp_optional_entity = new EquipInfo();
					eqp_optional_entity.tpid = buff.read_uint(16);
					eqp_optional_entity.flvl = buff.read_uint(5);
					// This flag says only whether exatt was zero: true gives 0 and false gives -1.
					bool barrayExist = buff.read_bool();
					if( barrayExist ) {
						eqp_optional_entity.exatt = 0;
					} else {
						eqp_optional_entity.exatt = -1;
					}
					//optional flvl_exp
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							// A 32-bit unsigned read cast to int, mirroring optInt's uint cast on
							// the writer side.
							eqp_optional_entity.flvl_exp = (int)buff.read_uint(32);
						}
					}
					//optional avatar_id
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							// avatar_id and avatar_expire share one flag and are read together.
							eqp_optional_entity.avatar_id = buff.read_uint(32);
							eqp_optional_entity.avatar_expire = buff.read_uint(32);
						}
					}
					//optional cc_attr
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							// A fresh AdditionAttInfo is built only when its flag is set;
							// otherwise addition_att keeps whatever a new EquipInfo starts with.
							AdditionAttInfo addition_att = new AdditionAttInfo();
							addition_att.att_id = buff.read_uint(32);
							addition_att.att_lvl = buff.read_uint(32);
							eqp_optional_entity.addition_att = addition_att;
						}
					}
					//optional eqp_klog_fhlevel
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							eqp_optional_entity.fh = buff.read_uint(5);
						}
					}
					//把对象放到数组里
					eqp.Add(eqp_optional_entity);
				}	
			}
			//optional states
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// states is created as soon as its flag is set, and its state_par list only
					// when more than 7 bits remain for the count.
					states = new msg_states();
					//optional state_parGroup
					if( buff.read_bits_available() > 7 ) {
						states.state_par = new List<msg_state_par>();
						arrayLen = buff.read_uint(7);
						for( j = 0; j < arrayLen; j++){
							msg_state_par state_par_optional_entity = new msg_state_par();
							state_par_optional_entity.id = buff.read_uint(9);
							// par comes from a 16-bit unsigned read, so it is 0 to 65535 after the
							// cast; start_tm and end_tm take 32 bits each.
							state_par_optional_entity.par = (int)buff.read_uint(16);
							state_par_optional_entity.start_tm = (int)buff.read_uint(32);
							state_par_optional_entity.end_tm = (int)buff.read_uint(32);
							//把对象放到数组里
							states.state_par.Add(state_par_optional_entity);
						}	
					}
				}
			}
			//optional bstatesGroup
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist && buff.read_bits_available() > 4) {
					// Same element type as states but a different layout: 6-bit id, 32-bit par and
					// end_tm, with no start_tm read.
					bstates = new List<msg_state_par>();
					arrayLen = buff.read_uint(4);
					for( j = 0; j < arrayLen; j++){
						msg_state_par bstates_optional_entity = new msg_state_par();
						bstates_optional_entity.id = buff.read_uint(6);
						bstates_optional_entity.par = (int)buff.read_uint(32);
						bstates_optional_entity.end_tm = (int)buff.read_uint(32);
						//把对象放到数组里
						bstates.Add(bstates_optional_entity);
					}	
				}
			}
			//optional dmktitm_buy_lottery
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				// This list and the next two read the same 4-bit count and 22-bit entries that
				// writebyte writes for them.
				if( barrayExist && buff.read_bits_available() > 4) {
					dmktitm_buy_lottery = new List<msg_dmktitm_buy_lottery>();
					arrayLen = buff.read_uint(4);
					for( j = 0; j < arrayLen; j++){
						msg_dmktitm_buy_lottery dmktitm_buy_lottery_optional_entity = new msg_dmktitm_buy_lottery();
						dmktitm_buy_lottery_optional_entity.cnt = buff.read_uint(6);
						dmktitm_buy_lottery_optional_entity.item_id = buff.read_uint(16);
						//把对象放到数组里
						dmktitm_buy_lottery.Add(dmktitm_buy_lottery_optional_entity);
					}	
				}
			}
			//optional dmktitm_buy
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist && buff.read_bits_available() > 4) {
					dmktitm_buy = new List<msg_dmktitm_buy>();
					arrayLen = buff.read_uint(4);
					for( j = 0; j < arrayLen; j++){
						msg_dmktitm_buy dmktitm_buy_optional_entity = new msg_dmktitm_buy();
						dmktitm_buy_optional_entity.cnt = buff.read_uint(6);
						dmktitm_buy_optional_entity.item_id = buff.read_uint(16);
						//把对象放到数组里
						dmktitm_buy.Add(dmktitm_buy_optional_entity);
					}	
				}
			}
			//optional dmktitm_buy_hexp
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist && buff.read_bits_available() > 4) {
					dmktitm_buy_hexp = new List<msg_dmktitm_buy_hexp>();
					arrayLen = buff.read_uint(4);
					for( j = 0; j < arrayLen; j++){
						msg_dmktitm_buy_hexp dmktitm_buy_hexp_optional_entity = new msg_dmktitm_buy_hexp();
						dmktitm_buy_hexp_optional_entity.cnt = buff.read_uint(6);
						dmktitm_buy_hexp_optional_entity.item_id = buff.read_uint(16);
						//把对象放到数组里
						dmktitm_buy_hexp.Add(dmktitm_buy_hexp_optional_entity);
					}	
				}
			}
			//optional skcdsGroup
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				// The cooldown lists need more than 7 bits for their 7-bit count, and each entry
				// reads cdtp, cdtm and id.
				if( barrayExist && buff.read_bits_available() > 7) {
					skcds = new List<msg_skcds>();
					arrayLen = buff.read_uint(7);
					for( j = 0; j < arrayLen; j++){
						msg_skcds skcds_optional_entity = new msg_skcds();
						skcds_optional_entity.cdtp = buff.read_uint(9);
						skcds_optional_entity.cdtm = buff.read_uint(32);
						skcds_optional_entity.id = buff.read_uint(16);
						//把对象放到数组里
						skcds.Add(skcds_optional_entity);
					}	
				}
			}
			//optional itmcdsGroup
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist && buff.read_bits_available() > 7) {
					itmcds = new List<msg_itmcds>();
					arrayLen = buff.read_uint(7);
					for( j = 0; j < arrayLen; j++){
						msg_itmcds itmcds_optional_entity = new msg_itmcds();
						itmcds_optional_entity.cdtp = buff.read_uint(9);
						itmcds_optional_entity.cdtm = buff.read_uint(32);
						itmcds_optional_entity.id = buff.read_uint(16);
						//把对象放到数组里
						itmcds.Add(itmcds_optional_entity);
					}	
				}
			}
			//optional maccep
			if( buff.read_bits_available() > 8 ) {
				// The mission count has no flag and is read whenever more than 8 bits remain; a
				// new list replaces the old one after the count is known.
				arrayLen = buff.read_uint(8);
				this.misacept = new List<misacept>();
				for( j = 0; j < arrayLen; j++){
					misacept misacept_optional_entity = new misacept();
					misacept_optional_entity.misid = buff.read_uint(15);
					//optional cntleft
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							misacept_optional_entity.cntleft = buff.read_uint(7);
						}
					}
					//optional kmkillGroup
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 && buff.read_bits_available() > 4) {
							// The kill list is rebuilt only when its flag is set and more than 4
							// bits remain, using arrayLen1 and j1 as its counters.
							misacept_optional_entity.km = new List<km>();
							arrayLen1 = buff.read_uint(4);
							for( j1 = 0; j1 < arrayLen1; j1++){
								km km_optional_entity = default(km);
								km_optional_entity.monid = buff.read_uint(16);
								km_optional_entity.cnt = buff.read_uint(9);
								//把对象放到数组里
								misacept_optional_entity.km.Add(km_optional_entity);
							}
						}
					}
					//optional cmcolitmGroup
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 && buff.read_bits_available() > 4) {
							misacept_optional_entity.colm = new List<colm>();
							// The collect list keeps its counters inside the for header, separate
							// from arrayLen1 and j1.
							for( uint arrayLen1_ = buff.read_uint(4), j1_ = 0; j1_ < arrayLen1_; j1_++){
								colm colm_optional_entity = default(colm);
								colm_optional_entity.monid = buff.read_uint(16);
								colm_optional_entity.cnt = buff.read_uint(8);
								//把对象放到数组里
								misacept_optional_entity.colm.Add(colm_optional_entity);
							}
						}
					}
					//optional cmkillps
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							// kp, pzkp, pzckp and fintm are assigned only when their flags are
							// set; writebyte clears a flag only for uint.MaxValue.
							misacept_optional_entity.kp = buff.read_uint(7);
						}
					}
					//optional cmkillpz
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							misacept_optional_entity.pzkp = buff.read_uint(7);
						}
					}
					//optional cmkillclan
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							misacept_optional_entity.pzckp = buff.read_uint(1);
						}
					}
					//optional cfintm
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							misacept_optional_entity.fintm = buff.read_uint(32);
						}
					}
					//把对象放到数组里
					this.misacept.Add(misacept_optional_entity);
				}	
			}
			//optional curpet
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// Current pet fields are read in writebyte's order, ending with the name
					// string.
					curpet = new msg_curpet();
					curpet.petid = buff.read_uint(16);
					curpet.tpid = buff.read_uint(12);
					curpet.qual = buff.read_uint(4);
					curpet.lvl = buff.read_uint(10);
					curpet.attper = buff.read_uint(7);
					curpet.exp = buff.read_uint(32);
					curpet.actp = buff.read_uint(7);
					curpet.name = buff.read_str();
				}
			}
			//optional mwzgift
			if( buff.read_bits_available() > 6 ) {
				// Level-prize count with no flag, read when more than 6 bits remain; each entry's
				// diff_lvl is flagged.
				arrayLen = buff.read_uint(6);
				lvlprize = new List<msg_lvlprize>();
				for( j = 0; j < arrayLen; j++){
					msg_lvlprize mwzgift_optional_entity = new msg_lvlprize();
					mwzgift_optional_entity.ltpid = buff.read_uint(12);
					//optional dft_bit1
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							mwzgift_optional_entity.diff_lvl = buff.read_uint(7);
						}
					}
					//把对象放到数组里
					lvlprize.Add(mwzgift_optional_entity);
				}	
			}
			//optional ride_skil_act
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// mount_skil_act is 12 bits, and the mount record after it ends with a one-bit
					// ride flag.
					mount_skil_act = buff.read_uint(12);
				}
			}
			//optional curride
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					mount = new msg_mount();
					mount.lvl = buff.read_uint(12);
					mount.qual = buff.read_uint(4);
					mount.exp = buff.read_uint(32);
					mount.ride = buff.read_bool();
				}
			}
			//optional ridequalGroup
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist && buff.read_bits_available() > 4) {
					// mount_quals is rebuilt only when more than 4 bits remain after its flag.
					mount_quals = new List<msg_mount_quals>();
					arrayLen = buff.read_uint(4);
					for( j = 0; j < arrayLen; j++){
						msg_mount_quals mount_quals_optional_entity = new msg_mount_quals();
						mount_quals_optional_entity.lvl = buff.read_uint(12);
						mount_quals_optional_entity.qual = buff.read_uint(4);
						//把对象放到数组里
						mount_quals.Add(mount_quals_optional_entity);
					}	
				}
			}
			//optional mrfgift
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist && buff.read_bits_available() > 5) {
					// rmis_fin needs more than 5 bits after its flag for the 5-bit count.
					rmis_fin = new List<rmis_fin>();
					arrayLen = buff.read_uint(5);
					for( j = 0; j < arrayLen; j++){
						rmis_fin rmis_fin_optional_entity = new rmis_fin();
						rmis_fin_optional_entity.rid = buff.read_uint(10);
						rmis_fin_optional_entity.fcnt = buff.read_uint(3);
						//把对象放到数组里
						rmis_fin.Add(rmis_fin_optional_entity);
					}	
				}
			}
			//optional lvlsgift
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist && buff.read_bits_available() > 5) {
					// lvlshare also uses a 5-bit count; each entry's costbuycnt is flagged and
					// keeps its starting value when absent.
					lvlshare = new List<msg_lvlshare>();
					arrayLen = buff.read_uint(5);
					for( j = 0; j < arrayLen; j++){
						msg_lvlshare lvlshare_optional_entity = new msg_lvlshare();
						lvlshare_optional_entity.tp = buff.read_uint(4);
						lvlshare_optional_entity.cntleft = buff.read_uint(8);
						lvlshare_optional_entity.buycnt = buff.read_uint(8);
						//optional dft_bit9
						if( buff.read_bits_available() > 1 ) {
							bool barrayExist1 = buff.read_bool();
							if( barrayExist1 ) {
								// An 8-bit unsigned read cast to int, so a present costbuycnt is 0
								// to 255.
								lvlshare_optional_entity.costbuycnt = (int)buff.read_uint(8);
							}
						}
						//把对象放到数组里
						lvlshare.Add(lvlshare_optional_entity);
					}	
				}
			}
			//optional tutor
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// The six tutor blocks are read in writebyte's order, each with 12-bit id,
					// line and line_lvl followed by is_active.
					edu_monster = new msg_edu_monster();
					edu_monster.id = buff.read_uint(12);
					edu_monster.line = buff.read_uint(12);
					edu_monster.line_lvl = buff.read_uint(12);
					edu_monster.is_active = buff.read_bool();
				}
			}
			//optional tutor_khb
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					edu_equip = new msg_edu_equip();
					edu_equip.id = buff.read_uint(12);
					edu_equip.line = buff.read_uint(12);
					edu_equip.line_lvl = buff.read_uint(12);
					edu_equip.is_active = buff.read_bool();
				}
			}
			//optional tutor_kwq
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					edu_weapon = new msg_edu_weapon();
					edu_weapon.id = buff.read_uint(12);
					edu_weapon.line = buff.read_uint(12);
					edu_weapon.line_lvl = buff.read_uint(12);
					edu_weapon.is_active = buff.read_bool();
				}
			}
			//optional tutor_kbb
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					edu_pet = new msg_edu_pet();
					edu_pet.id = buff.read_uint(12);
					edu_pet.line = buff.read_uint(12);
					edu_pet.line_lvl = buff.read_uint(12);
					edu_pet.is_active = buff.read_bool();
				}
			}
			//optional tutor_kbbb
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					edu_baobao = new msg_edu_baobao();
					edu_baobao.id = buff.read_uint(12);
					edu_baobao.line = buff.read_uint(12);
					edu_baobao.line_lvl = buff.read_uint(12);
					edu_baobao.is_active = buff.read_bool();
				}
			}
			//optional tutor_kyc
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					edu_wing = new msg_edu_wing();
					edu_wing.id = buff.read_uint(12);
					edu_wing.line = buff.read_uint(12);
					edu_wing.line_lvl = buff.read_uint(12);
					edu_wing.is_active = buff.read_bool();
				}
			}
			//optional eqp_flvl_total_lvl
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// The four uint totals are set only when flagged, otherwise keeping their
					// current values.
					eqp_flvl_total_lvl = buff.read_uint(24);
				}
			}
			//optional eqp_stone_total_lvl
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					eqp_stone_total_lvl = buff.read_uint(24);
				}
			}
			//optional eqp_talent_total_lvl
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					eqp_talent_total_lvl = buff.read_uint(24);
				}
			}
			//optional eqp_fh_total_lvl
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					eqp_fh_total_lvl = buff.read_uint(24);
				}
			}
			//optional eqp_grdlvl_total_lvl
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// 24-bit unsigned reads cast to int give 0 to 16777215; when the flag is
					// false, the field keeps -9999999.
					eqp_grdlvl_total_lvl = (int)buff.read_uint(24);
				}
			}
			//optional eqp_suit_total_lvl
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					eqp_suit_total_lvl = (int)buff.read_uint(24);
				}
			}
			//optional eqp_aw_total_lvl_id
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					eqp_aw_total_lvl_id = (int)buff.read_uint(24);
				}
			}
			//optional eqp_fpe_total_lvl_id
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					eqp_fpe_total_lvl_id = (int)buff.read_uint(24);
				}
			}
			//optional edb
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// extra_add_all_atk_val stays a uint, while the next value,
					// extra_sub_all_atk_val, is cast to int and keeps -9999999 when absent.
					extra_add_all_atk_val = buff.read_uint(24);
				}
			}
			//optional becsub
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// Only the -9999999 marker produces a false flag for this value on the writer
					// side, so a 0 arrives as 0.
					extra_sub_all_atk_val = (int)buff.read_uint(24);
				}
			}
			//optional psb
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					direct_sub_def = buff.read_uint(24);
				}
			}
			//optional deab
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					direct_add_all_atk = buff.read_uint(24);
				}
			}
			//optional kyc_max_atk
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					mexatk = buff.read_uint(24);
				}
			}
			//optional kyc_per_add
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					mexper_add = buff.read_uint(24);
				}
			}
			//optional dasba
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					direct_sub_all_atk_bak = buff.read_uint(24);
				}
			}
			//optional psat
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					direct_sub_atker_atk = buff.read_uint(24);
				}
			}
			//optional mp_atk
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					matk = buff.read_uint(24);
				}
			}
			//optional mp_def
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					mdef = buff.read_uint(24);
				}
			}
			//optional phoneverify
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// phoneverify is 2 bits wide, so a present value is 0 to 3.
					phoneverify = buff.read_uint(2);
				}
			}
			//optional kad
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					mdef_add = buff.read_uint(16);
				}
			}
			//optional klmis_fin_tarGroup
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				// Needs at least 5 bits after the flag for the 5-bit count, then 68 bits per
				// target entry.
				if( barrayExist && buff.read_bits_available() >= 5) {
					rmis_mis_tar = new List<msg_rmis_tar>();
					arrayLen = buff.read_uint(5);
					for( j = 0; j < arrayLen; j++){
						msg_rmis_tar rmis_mis_tar_optional_entity = new msg_rmis_tar();
						rmis_mis_tar_optional_entity.mistarid = buff.read_uint(16);
						rmis_mis_tar_optional_entity.cnt_type = buff.read_uint(8);
						rmis_mis_tar_optional_entity.cnt = buff.read_uint(8);
						rmis_mis_tar_optional_entity.cnt_tar = buff.read_uint(16);
						rmis_mis_tar_optional_entity.acpmis = buff.read_uint(16);
						rmis_mis_tar_optional_entity.type = buff.read_uint(4);
						//把对象放到数组里
						rmis_mis_tar.Add(rmis_mis_tar_optional_entity);
					}	
				}
			}
			//optional ps_shield
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// Read first, to match the shields array order in writebyte.
					pro_shield = new msg_pro_shield();
					pro_shield.line = buff.read_uint(7);
					pro_shield.line_lvl = buff.read_uint(7);
					pro_shield.pt = buff.read_uint(32);
				}
			}
			//optional tutor_gbjs
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// Read second, with the same 7 + 7 + 32 layout as pro_shield.
					iron_shield = new msg_pro_shield();
					iron_shield.line = buff.read_uint(7);
					iron_shield.line_lvl = buff.read_uint(7);
					iron_shield.pt = buff.read_uint(32);
				}
			}
			//optional name
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// Assigned only when flagged; otherwise user_name keeps its current value,
					// string.Empty on a fresh instance.
					user_name = buff.read_str();
				}
			}
			//optional kgw_brk_infoGroup
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				// Needs at least 4 bits after the flag for the 4-bit count.
				if( barrayExist && buff.read_bits_available() >= 4) {
					nob_break = new List<msg_nob_break>();
					arrayLen = buff.read_uint(4);
					for( j = 0; j < arrayLen; j++){
						msg_nob_break nob_break_optional_entity = new msg_nob_break();
						nob_break_optional_entity.lvl = buff.read_uint(8);
						nob_break_optional_entity.exp = buff.read_uint(20);
						nob_break_optional_entity.nobtp = buff.read_uint(4);
						//把对象放到数组里
						nob_break.Add(nob_break_optional_entity);
					}	
				}
			}
			//optional tmgx_pt
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					tmgx_pt = buff.read_uint(32);
				}
			}
			//optional extra_add_all_atk_val_permill
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// From here through gs_lot_low_pt each flagged value is an unsigned read cast
					// to int, 24 bits except for the four narrower ones.
					extra_add_all_atk_val_permill = (int)buff.read_uint(24);
				}
			}
			//optional gs_eqp_bpt
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					gs_eqp_bpt = (int)buff.read_uint(24);
				}
			}
			//optional mexdmg
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					mexdmg = (int)buff.read_uint(24);
				}
			}
			//optional mexdmg_add
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					mexdmg_add = (int)buff.read_uint(24);
				}
			}
			//optional client_atkrange
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					client_atkrange = (int)buff.read_uint(24);
				}
			}
			//optional direct_sub_atker_matk
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					direct_sub_atker_matk = (int)buff.read_uint(24);
				}
			}
			//optional fix_create_cha
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// 2 bits wide, so a present fix_create_cha is 0 to 3; create_cha_id and
					// create_cha_extend_awd are 6 bits (0 to 63).
					fix_create_cha = (int)buff.read_uint(2);
				}
			}
			//optional create_cha_id
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					create_cha_id = (int)buff.read_uint(6);
				}
			}
			//optional create_cha_extend_awd
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					create_cha_extend_awd = (int)buff.read_uint(6);
				}
			}
			//optional real_mexatk_add_dmg_permill
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					real_mexatk_add_dmg_permill = (int)buff.read_uint(24);
				}
			}
			//optional def_die_rate
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					def_die_rate = (int)buff.read_uint(24);
				}
			}
			//optional def_die_recover_hp
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					def_die_recover_hp = (int)buff.read_uint(24);
				}
			}
			//optional low_hp_per_extra_add_all_atk_val
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					low_hp_per_extra_add_all_atk_val = (int)buff.read_uint(24);
				}
			}
			//optional low_hp_per_extra_add_all_atk_rate
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					low_hp_per_extra_add_all_atk_rate = (int)buff.read_uint(24);
				}
			}
			//optional low_hp_per_extra_add_all_atk
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					low_hp_per_extra_add_all_atk = (int)buff.read_uint(24);
				}
			}
			//optional low_hp_per_mp2def_val
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					low_hp_per_mp2def_val = (int)buff.read_uint(24);
				}
			}
			//optional low_hp_per_cost_mp_val
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					low_hp_per_cost_mp_val = (int)buff.read_uint(24);
				}
			}
			//optional low_hp_per_mp2def_rate
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					low_hp_per_mp2def_rate = (int)buff.read_uint(24);
				}
			}
			//optional low_hp_per_mp2def
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					low_hp_per_mp2def = (int)buff.read_uint(24);
				}
			}
			//optional tar_low_hp_per_mexper_add_val
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					tar_low_hp_per_mexper_add_val = (int)buff.read_uint(24);
				}
			}
			//optional tar_low_hp_per_mexper_add
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					tar_low_hp_per_mexper_add = (int)buff.read_uint(24);
				}
			}
			//optional def_exper_add
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					def_exper_add = (int)buff.read_uint(24);
				}
			}
			//optional def_atk_times_add_atk
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					def_atk_times_add_atk = (int)buff.read_uint(24);
				}
			}
			//optional low_hp_per_extra_sub_all_atk_val
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					low_hp_per_extra_sub_all_atk_val = (int)buff.read_uint(24);
				}
			}
			//optional low_hp_per_extra_sub_all_atk
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					low_hp_per_extra_sub_all_atk = (int)buff.read_uint(24);
				}
			}
			//optional next_add_hp_tm
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					next_add_hp_tm = (int)buff.read_uint(24);
				}
			}
			//optional passive_add_hp_per
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					passive_add_hp_per = (int)buff.read_uint(24);
				}
			}
			//optional gs_lot_low_pt
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// 14 bits wide, so a present gs_lot_low_pt is 0 to 16383.
					gs_lot_low_pt = (int)buff.read_uint(14);
				}
			}
			//optional klweq_info
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// wing_info and magic_info read wear_id and wear_flag between line_lvl and
					// auto, matching optWing called with wear true.
					wing_info = new msg_wing_info();
					wing_info.exp = buff.read_uint(32);
					wing_info.line = buff.read_uint(32);
					wing_info.line_lvl = buff.read_uint(32);
					wing_info.wear_id = buff.read_uint(32);
					wing_info.wear_flag = buff.read_uint(4);
					wing_info.auto = buff.read_uint(4);
					wing_info.lucky = buff.read_uint(32);
				}
			}
			//optional klweq_info2
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					magic_info = new msg_wing_info();
					magic_info.exp = buff.read_uint(32);
					magic_info.line = buff.read_uint(32);
					magic_info.line_lvl = buff.read_uint(32);
					magic_info.wear_id = buff.read_uint(32);
					magic_info.wear_flag = buff.read_uint(4);
					magic_info.auto = buff.read_uint(4);
					magic_info.lucky = buff.read_uint(32);
				}
			}
			//optional klweq_info3
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// guard_info skips the wear fields, matching optWing called with wear false;
					// reading them here would shift every later field.
					guard_info = new msg_wing_info();
					guard_info.exp = buff.read_uint(32);
					guard_info.line = buff.read_uint(32);
					guard_info.line_lvl = buff.read_uint(32);
					guard_info.auto = buff.read_uint(4);
					guard_info.lucky = buff.read_uint(32);
				}
			}
			//optional magicbpt
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					magicbpt = buff.read_uint(32);
				}
			}
			//optional kqh_flvlinfoGroup
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				// new_flvl needs at least 4 bits after the flag for its count; each entry reads
				// pos and lvl.
				if( barrayExist && buff.read_bits_available() >= 4) {
					new_flvl = new List<msg_strengthen_lv>();
					arrayLen = buff.read_uint(4);
					for( j = 0; j < arrayLen; j++){
						msg_strengthen_lv new_flvl_optional_entity = new msg_strengthen_lv();
						new_flvl_optional_entity.pos = buff.read_uint(8);
						new_flvl_optional_entity.lvl = buff.read_uint(12);
						//把对象放到数组里
						new_flvl.Add(new_flvl_optional_entity);
					}	
				}
			}
			//optional dmispt
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// A signed read matching writebyte's write_int, so negative dmispt values
					// other than the marker come back as they were.
					dmispt = buff.read_int(24);
				}
			}
			//optional login_day
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// add_login_days is a 32-bit value, set only when its flag is present.
					add_login_days = buff.read_uint(32);
				}
			}
			//optional klmonth_card_info
			if( buff.read_bits_available() > 1 ) {
				bool barrayExist = buff.read_bool();
				if( barrayExist ) {
					// Created when flagged. can_fatch is read only inside this block, so it is
					// never set without a month_card.
					month_card = new msg_month_card();
					month_card.actice = buff.read_uint(4);
					month_card.day = buff.read_uint(8);
					//optional fetch
					if( buff.read_bits_available() > 1 ) {
						bool barrayExist1 = buff.read_bool();
						if( barrayExist1 ) {
							// A 4-bit unsigned read cast to int, so a present can_fatch is 0 to
							// 15.
							month_card.can_fatch = (int)buff.read_uint(4);
						}
					}
				}
			}
			// Returns the same instance that was filled, not a copy.
			return this;
		}
	}
}
