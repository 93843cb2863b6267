/*
 * Writes and reads a BaseAttrInfo as a bit stream. write_BaseAttrInfo emits every field in a fixed
 * order with a fixed bit width, and fill_BaseAttrInfo reads them back in the same order and
 * widths, so the two must change together or every later field shifts. Fields tested for null go
 * behind a presence bit, and lists add a 10-bit count before their elements. read_BaseAttrInfo
 * makes a new instance and hands it to fill_BaseAttrInfo. Nested records go through the other
 * msg_bits writers and readers, such as write_EquipInfo and read_EquipInfo.
 */
using System;
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_BaseAttrInfo(BitsArray ba, BaseAttrInfo v)
		{
			// iid has 12 bits, so only 0 to 4095 fit; the other narrow fields follow the same rule
			// (level 10 bits, 0 to 1023; sex and camp 4 bits, 0 to 15; cid 24 bits, 0 to
			// 16777215).
			ba.write_uint(v.iid, 12);
			ba.write_int(v.mp, 32);
			ba.write_int(v.hp, 32);
			ba.write_int(v.max_hp, 32);
			ba.write_int(v.max_mp, 32);
			ba.write_int(v.dp, 32);
			ba.write_int(v.max_dp, 32);
			ba.write_uint(v.angry_v, 32);
			ba.write_uint(v.dirction, 32);
			ba.write_uint(v.invisible, 32);
			ba.write_int(v.carr, 32);
			ba.write_int(v.carrlvl, 32);
			ba.write_uint(v.level, 10);
			// The presence bit comes first: a null name writes only a 0 bit, otherwise a 1 bit and
			// then the string.
			ba.write_bool(v.name != null);
			if (v.name != null)
				ba.write_str(v.name);
			// Floats travel as their raw IEEE 754 bits, e.g. 1.0f is sent as 0x3F800000, and the
			// reader turns them back with UInt32BitsToSingle.
			ba.write_uint(BitConverter.SingleToUInt32Bits(v._speed), 32);
			ba.write_uint(v.resetlvl, 32);
			ba.write_uint(v.sex, 4);
			ba.write_uint(v.camp, 4);
			ba.write_uint(v.add_speed, 32);
			ba.write_uint(v.cid, 24);
			ba.write_int(v.baseMaxHp, 32);
			ba.write_int(v.clothing, 32);
			ba.write_bool(v.isChangeClothing);
			// The refine fields take 8 bits each, matching the byte casts on the reading side, so
			// they hold 0 to 255.
			ba.write_uint(v.hair_refine_, 8);
			ba.write_uint(v.clothing_refine_, 8);
			ba.write_bool(v.isChangeClothing_refine);
			ba.write_uint(v.trousers_refine_, 8);
			ba.write_uint(v.foot_refine_, 8);
			ba.write_uint(v.glove_refine_, 8);
			ba.write_uint(v.weapon_left_refine_, 8);
			ba.write_uint(v.weapon_right_refine_, 8);
			ba.write_uint(v.wing_refine_, 8);
			ba.write_int(v.rightHand, 32);
			ba.write_int(v.leftHand, 32);
			ba.write_int(v.weapon_left_, 32);
			ba.write_int(v.weapon_right_, 32);
			ba.write_int(v.BaoBao_id, 32);
			ba.write_int(v.ResonanceLevel, 32);
			ba.write_int(v.baseAttack, 32);
			ba.write_int(v.attack, 32);
			ba.write_uint(BitConverter.SingleToUInt32Bits(v.power), 32);
			ba.write_uint(BitConverter.SingleToUInt32Bits(v.con), 32);
			ba.write_uint(BitConverter.SingleToUInt32Bits(v.dex), 32);
			ba.write_uint(BitConverter.SingleToUInt32Bits(v.inte), 32);
			ba.write_int(v.baseAttackSpeed, 32);
			ba.write_int(v.attackSpeed, 32);
			ba.write_int(v.baseDefence, 32);
			ba.write_int(v.defence, 32);
			ba.write_int(v.baseAttackSuccRate, 32);
			ba.write_int(v.attackSuccRate, 32);
			ba.write_int(v.baseDefenceSuccRate, 32);
			ba.write_int(v.defenceSuccRate, 32);
			ba.write_int(v.critical, 32);
			ba.write_int(v.excellentHit, 32);
			ba.write_int(v.doubleDamage, 32);
			ba.write_int(v.fightvalue, 32);
			ba.write_int(v.camp_, 32);
			ba.write_int(v.camp_sys_type_, 32);
			ba.write_int(v.title_id_, 32);
			ba.write_bool(v.eqp != null);
			if (v.eqp != null)
			{
				// The element count has 10 bits, so the list can carry 0 to 1023 items; each item
				// is a full EquipInfo record.
				ba.write_uint((uint)v.eqp.Count, 10);
				foreach (EquipInfo e0 in v.eqp)
					msg_bits.write_EquipInfo(ba, e0);
			}
			ba.write_bool(v.edu_monster != null);
			if (v.edu_monster != null)
				msg_bits.write_msg_edu_monster(ba, v.edu_monster);
			ba.write_bool(v.edu_equip != null);
			if (v.edu_equip != null)
				msg_bits.write_msg_edu_equip(ba, v.edu_equip);
			ba.write_bool(v.edu_weapon != null);
			if (v.edu_weapon != null)
				msg_bits.write_msg_edu_weapon(ba, v.edu_weapon);
			ba.write_bool(v.edu_pet != null);
			if (v.edu_pet != null)
				msg_bits.write_msg_edu_pet(ba, v.edu_pet);
			ba.write_bool(v.edu_baobao != null);
			if (v.edu_baobao != null)
				msg_bits.write_msg_edu_baobao(ba, v.edu_baobao);
			ba.write_bool(v.edu_wing != null);
			if (v.edu_wing != null)
				msg_bits.write_msg_edu_wing(ba, v.edu_wing);
			ba.write_bool(v.wing_info != null);
			if (v.wing_info != null)
				msg_bits.write_msg_wing_info(ba, v.wing_info);
			ba.write_bool(v.magic_info != null);
			// magic_info and guard_info use the wing_info writer, so all three share one layout.
			if (v.magic_info != null)
				msg_bits.write_msg_wing_info(ba, v.magic_info);
			ba.write_bool(v.guard_info != null);
			if (v.guard_info != null)
				msg_bits.write_msg_wing_info(ba, v.guard_info);
			ba.write_int(v.magicbpt, 32);
			ba.write_bool(v.strengthen_info != null);
			if (v.strengthen_info != null)
			{
				ba.write_uint((uint)v.strengthen_info.Count, 10);
				foreach (msg_strengthen_lv e0 in v.strengthen_info)
					msg_bits.write_msg_strengthen_lv(ba, e0);
			}
			// teamid has 12 bits, so it holds 0 to 4095.
			ba.write_uint(v.teamid, 12);
			ba.write_bool(v.states != null);
			if (v.states != null)
				msg_bits.write_msg_states(ba, v.states);
			ba.write_bool(v._selfStates != null);
			if (v._selfStates != null)
			{
				ba.write_uint((uint)v._selfStates.Count, 10);
				foreach (msg_state_par e0 in v._selfStates)
					msg_bits.write_msg_state_par(ba, e0);
			}
			ba.write_uint(v._StateEffectmark, 32);
		}

		public static BaseAttrInfo read_BaseAttrInfo(BitsArray buff)
		{
			BaseAttrInfo v = new BaseAttrInfo();
			// fill_BaseAttrInfo writes into an existing instance, so read_BaseAttrInfo only has to
			// supply a fresh one.
			fill_BaseAttrInfo(buff, v);
			return v;
		}

		public static void fill_BaseAttrInfo(BitsArray buff, BaseAttrInfo v)
		{
			// Reads must follow the writer's order exactly; e.g. if the 12-bit iid were read with
			// another width, mp and every later field would come out wrong.
			v.iid = buff.read_uint(12);
			v.mp = buff.read_int(32);
			v.hp = buff.read_int(32);
			v.max_hp = buff.read_int(32);
			v.max_mp = buff.read_int(32);
			v.dp = buff.read_int(32);
			v.max_dp = buff.read_int(32);
			v.angry_v = buff.read_uint(32);
			v.dirction = buff.read_uint(32);
			v.invisible = buff.read_uint(32);
			v.carr = buff.read_int(32);
			v.carrlvl = buff.read_int(32);
			v.level = buff.read_uint(10);
			// If the presence bit is 0, name is not assigned and keeps whatever v already held; on
			// a fresh instance from read_BaseAttrInfo that is its initial value.
			if (buff.read_bool())
				v.name = buff.read_str();
			v._speed = BitConverter.UInt32BitsToSingle(buff.read_uint(32));
			v.resetlvl = buff.read_uint(32);
			v.sex = buff.read_uint(4);
			v.camp = buff.read_uint(4);
			v.add_speed = buff.read_uint(32);
			v.cid = buff.read_uint(24);
			v.baseMaxHp = buff.read_int(32);
			v.clothing = buff.read_int(32);
			v.isChangeClothing = buff.read_bool();
			// read_uint returns uint, so the 8-bit values are cast to byte to fit these fields.
			v.hair_refine_ = (byte)buff.read_uint(8);
			v.clothing_refine_ = (byte)buff.read_uint(8);
			v.isChangeClothing_refine = buff.read_bool();
			v.trousers_refine_ = (byte)buff.read_uint(8);
			v.foot_refine_ = (byte)buff.read_uint(8);
			v.glove_refine_ = (byte)buff.read_uint(8);
			v.weapon_left_refine_ = (byte)buff.read_uint(8);
			v.weapon_right_refine_ = (byte)buff.read_uint(8);
			v.wing_refine_ = (byte)buff.read_uint(8);
			v.rightHand = buff.read_int(32);
			v.leftHand = buff.read_int(32);
			v.weapon_left_ = buff.read_int(32);
			v.weapon_right_ = buff.read_int(32);
			v.BaoBao_id = buff.read_int(32);
			v.ResonanceLevel = buff.read_int(32);
			v.baseAttack = buff.read_int(32);
			v.attack = buff.read_int(32);
			v.power = BitConverter.UInt32BitsToSingle(buff.read_uint(32));
			v.con = BitConverter.UInt32BitsToSingle(buff.read_uint(32));
			v.dex = BitConverter.UInt32BitsToSingle(buff.read_uint(32));
			v.inte = BitConverter.UInt32BitsToSingle(buff.read_uint(32));
			v.baseAttackSpeed = buff.read_int(32);
			v.attackSpeed = buff.read_int(32);
			v.baseDefence = buff.read_int(32);
			v.defence = buff.read_int(32);
			v.baseAttackSuccRate = buff.read_int(32);
			v.attackSuccRate = buff.read_int(32);
			v.baseDefenceSuccRate = buff.read_int(32);
			v.defenceSuccRate = buff.read_int(32);
			v.critical = buff.read_int(32);
			v.excellentHit = buff.read_int(32);
			v.doubleDamage = buff.read_int(32);
			v.fightvalue = buff.read_int(32);
			v.camp_ = buff.read_int(32);
			v.camp_sys_type_ = buff.read_int(32);
			v.title_id_ = buff.read_int(32);
			// A 1 bit means a list follows: the next 10 bits give its length, e.g. 3 reads three
			// EquipInfo records; a 0 bit leaves eqp as it was.
			if (buff.read_bool())
			{
				v.eqp = new List<EquipInfo>();
				// n0 counts down from the length read, so a length of 0 gives an empty but
				// non-null list.
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.eqp.Add(msg_bits.read_EquipInfo(buff));
			}
			if (buff.read_bool())
				v.edu_monster = msg_bits.read_msg_edu_monster(buff);
			if (buff.read_bool())
				v.edu_equip = msg_bits.read_msg_edu_equip(buff);
			if (buff.read_bool())
				v.edu_weapon = msg_bits.read_msg_edu_weapon(buff);
			if (buff.read_bool())
				v.edu_pet = msg_bits.read_msg_edu_pet(buff);
			if (buff.read_bool())
				v.edu_baobao = msg_bits.read_msg_edu_baobao(buff);
			if (buff.read_bool())
				v.edu_wing = msg_bits.read_msg_edu_wing(buff);
			if (buff.read_bool())
				v.wing_info = msg_bits.read_msg_wing_info(buff);
			// Read with the wing_info reader to mirror the writer.
			if (buff.read_bool())
				v.magic_info = msg_bits.read_msg_wing_info(buff);
			if (buff.read_bool())
				v.guard_info = msg_bits.read_msg_wing_info(buff);
			v.magicbpt = buff.read_int(32);
			if (buff.read_bool())
			{
				v.strengthen_info = new List<msg_strengthen_lv>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.strengthen_info.Add(msg_bits.read_msg_strengthen_lv(buff));
			}
			v.teamid = buff.read_uint(12);
			if (buff.read_bool())
				v.states = msg_bits.read_msg_states(buff);
			if (buff.read_bool())
			{
				v._selfStates = new List<msg_state_par>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v._selfStates.Add(msg_bits.read_msg_state_par(buff));
			}
			// This 32-bit value is the last one read, matching the last one written.
			v._StateEffectmark = buff.read_uint(32);
		}
	}
}
