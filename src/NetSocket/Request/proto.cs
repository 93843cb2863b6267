/*
 * Server-to-client message classes that turn bit-packed buffers into public fields and, for some
 * messages, back into bits. Each class carries its message number in three places: the
 * MessagePortalAttribute argument, the t_msg_type constant and the msg_type_ value set in its
 * constructor. readbyte calls base.readbyte first. It then reads fields from the BitsArray in a
 * fixed order and width, with each optional field or group behind a presence bit and each list
 * behind a count. The writebyte methods that encode fields build a fresh BitsArray in the same
 * order and pass it to msg_bits.pack_rpc with the message number minus 50000, for example 24 for
 * 50024; the rest return ms.OutByte() after the base call. On a new instance, any field the buffer
 * does not carry keeps its initial value: zero, null, false or -9999999.
 */
namespace NetSocket.Request {
	using global::System;
	using System.Collections.Generic;

	/// <summary>
	/// Ground-targeted skill cast. Every position after the first optional field depends on the
	/// presence bits read before it, so the read order below is the wire format.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50014)]
	public class s2c_cast_ground_skill : Protocol_base {
		public const ushort t_msg_type = 50014;
		public UInt32 start_tm;
		public UInt32 frm_iid;
		public UInt32 x;
		public UInt32 y;
		public UInt32 to_iid;
		public UInt32 sid;
		public UInt32 hp_c;
		public msg_jump jump;
		public msg_telep telep;
		public msg_fly fly;

		/// <summary>
		/// Same number as the attribute and t_msg_type; change all three together.
		/// </summary>
		public s2c_cast_ground_skill() {
			msg_type_ = 50014;
		}

		/// <summary>
		/// Returns ms.OutByte() after the base call without writing any of this class's fields.
		/// </summary>
		public override byte[] writebyte(){
			base.writebyte();
			return ms.OutByte();
		}

		/// <summary>
		/// Each optional field is read only while more than one bit is left, so an optional field
		/// whose presence bit is not in the buffer stays at its default.
		/// </summary>
		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			start_tm = buff.read_uint(32u);
			frm_iid = buff.read_uint(12u);
			// One presence bit covers both x and y, 14 bits each (0 to 16383); if it is clear,
			// both stay 0.
			if (buff.read_bits_available() > 1u) {
				var x_2_exis  = buff.read_bool();
				if (x_2_exis) {
					x  = buff.read_uint(14u);
					y  = buff.read_uint(14u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var to_iid_1_exis  = buff.read_bool();
				if (to_iid_1_exis) {
					to_iid  = buff.read_uint(12u);
				}
			}
			// sid has no presence bit and follows the optional target, so its offset moves by 13
			// bits (1 flag + 12 value) when to_iid is present, against 1 bit when it is absent.
			sid = buff.read_uint(12u);
			if (buff.read_bits_available() > 1u) {
				var hp_c_0_exis  = buff.read_bool();
				if (hp_c_0_exis) {
					hp_c  = buff.read_uint(32u);
				}
			}
			// jump, telep and fly share one layout, a 16-bit tm and two 14-bit coordinates (44
			// bits). Each object is created only when its bit is set, so a null field means it was
			// not sent.
			if (buff.read_bits_available() > 1u) {
				var jump_1_exis  = buff.read_bool();
				if (jump_1_exis) {
					jump = new msg_jump() ;
					jump.tm  = buff.read_uint(16u);
					jump.to_x  = buff.read_uint(14u);
					jump.to_y  = buff.read_uint(14u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var telep_0_exis  = buff.read_bool();
			if (telep_0_exis) {
				telep = new msg_telep() ;
				telep.tm  = buff.read_uint(16u);
				telep.to_x  = buff.read_uint(14u);
				telep.to_y  = buff.read_uint(14u);
			    }
			}
			if (buff.read_bits_available() > 1u) {
				var fly_0_exis  = buff.read_bool();
			if (fly_0_exis) {
				fly = new msg_fly() ;
				fly.tm  = buff.read_uint(16u);
				fly.to_x  = buff.read_uint(14u);
				fly.to_y  = buff.read_uint(14u);
			    }
			}
			return this;
		}
	}

	/// <summary>
	/// Self-targeted skill cast; unlike the ground cast, hp_c here is a signed 32-bit value read
	/// with read_int.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50015)]
	public class s2c_cast_self_skill : Protocol_base {
		public const ushort t_msg_type = 50015;
		public UInt32 start_tm;
		public UInt32 frm_iid;
		public UInt32 sid;
		public Int32 hp_c;

		public s2c_cast_self_skill() {
			msg_type_ = 50015;
		}

		public override byte[] writebyte(){
			base.writebyte();
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			start_tm = buff.read_uint(32u);
			frm_iid = buff.read_uint(12u);
			sid = buff.read_uint(12u);
			if (buff.read_bits_available() > 1u) {
				var hp_c_0_exis  = buff.read_bool();
			if (hp_c_0_exis) {
				hp_c  = buff.read_int(32u);
			    }
			}
			return this;
		}
	}

	/// <summary>
	/// Equipment change for one entity: fixed stats, then one list of added and one list of removed
	/// equipment ids.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50016)]
	public class s2c_equip_change : Protocol_base {
		public const ushort t_msg_type = 50016;
		public UInt32 iid;
		public UInt32 max_hp;
		public UInt32 max_mp;
		public UInt32 hp;
		public UInt32 mp;
		public List<addC> add;
		public List<removeC> remove;

		public s2c_equip_change() {
			msg_type_ = 50016;
		}

		public override byte[] writebyte(){
			base.writebyte();
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			// cnt_tmp_8 and ctI_8 serve both lists; each loop resets the index before counting.
			UInt32 cnt_tmp_8 = 0;
			UInt32 ctI_8 = 0;
			iid = buff.read_uint(12u);
			max_hp = buff.read_uint(32u);
			// max_mp and mp are 24 bits wide (up to 16777215), while max_hp and hp use the full
			// 32.
			max_mp = buff.read_uint(24u);
			hp = buff.read_uint(32u);
			mp = buff.read_uint(24u);

			// The list is allocated only when at least 8 bits remain for its count, so null means
			// the count was not in the buffer and an empty list means a count of 0. The 8-bit
			// count allows at most 255 entries, each a 16-bit equip_id.
			if (buff.read_bits_available() >= 8u) {
				add = new List<addC>();
				cnt_tmp_8  = buff.read_uint(8u);
				ctI_8 = 0;
				for (;ctI_8 < cnt_tmp_8; ctI_8++){
					addC l_tmp_8 = new addC();
					l_tmp_8.equip_id  = buff.read_uint(16u);
					add.Add(l_tmp_8);
				}
			}

			// The remove list follows the add list directly; with 3 added items, the add part
			// takes 8 + 3×16 = 56 bits before this check.
			if (buff.read_bits_available() >= 8u) {
				remove = new List<removeC>();
				cnt_tmp_8  = buff.read_uint(8u);
				ctI_8 = 0;
				for (;ctI_8 < cnt_tmp_8; ctI_8++){
					removeC l_tmp_8 = new removeC();
					l_tmp_8.equip_id  = buff.read_uint(16u);
					remove.Add(l_tmp_8);
				}
			}
			return this;
		}
		public class addC {
			public UInt32 equip_id;
		}
		public class removeC {
			public UInt32 equip_id;
		}
	}

	/// <summary>
	/// Damage report whose readbyte decodes nothing past the base call, so every field keeps its
	/// default and dmg stays 0.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50018)]
	public class s2c_single_damage : Protocol_base {
		public const ushort t_msg_type = 50018;
		public UInt32 hited;
		public bool isdie;
		public List<uint> criatk;
		public bool dobdmg;
		public UInt32 atkcount;
		public UInt32 cdtm;
		public Int32 dmg = 0 ;

		public s2c_single_damage() {
			msg_type_ = 50018;
		}

		public override byte[] writebyte(){
			base.writebyte();
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			return this;
		}
	}

	/// <summary>
	/// Buff-state change: an optional state to set and an optional state id to remove; rmvid stays
	/// -9999999 when no removal is sent.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50019)]
	public class s2c_bstate_change : Protocol_base {
		public const ushort t_msg_type = 50019;
		public msg_state_par mod;
		public Int32 rmvid = -9999999 ;

		public s2c_bstate_change() {
			msg_type_ = 50019;
		}

		public override byte[] writebyte(){
			base.writebyte();
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);

            if (buff.read_bits_available() > 1u)
            {
                var mod_0_exis = buff.read_bool();
                if (mod_0_exis)
                {
                    mod = new msg_state_par();
                    // The state id is 6 bits here (0 to 63), narrower than the 9-bit ids in
                    // s2c_single_skill_res and s2c_add_state.
                    mod.id = buff.read_uint(6u);
                    if (buff.read_bits_available() > 1u)
                    {
                        var par_0_exis = buff.read_bool();
                        if (par_0_exis)
                        {
                            // par and end_tm are read as unsigned 32 bits and cast to int in the
                            // default unchecked context, so a wire value of 0xFFFFFFFF becomes -1.
                            mod.par = (int)buff.read_uint(32u);
                        }
                    }
                    if (buff.read_bits_available() > 1u)
                    {
                        var end_tm_0_exis = buff.read_bool();
                        if (end_tm_0_exis)
                        {
                            mod.end_tm = (int)buff.read_uint(32u);
                        }
                    }
                }
            }
            if (buff.read_bits_available() > 1u)
            {
                var rmvid_1_exis = buff.read_bool();
                if (rmvid_1_exis)
                {
                    // rmvid is 6 bits, so any value read lies in 0 to 63 and cannot equal the
                    // -9999999 marker.
                    rmvid = (int)buff.read_uint(6u);
                }
            }
            return this;
		}
	}

	/// <summary>
	/// Monster spawn. Besides decoding, writebyte builds the same layout for the fields it carries
	/// and packs it as message 20.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50020)]
	public class s2c_monster_spawn : Protocol_base {
		public const ushort t_msg_type = 50020;
		public UInt32 mid;
		public UInt32 respawntm;
		public UInt32 iid;
		public UInt32 hp;
		public UInt32 max_hp;
		public UInt32 x;
		public UInt32 y;
		public UInt32 speed;
		public UInt32 face;
		public UInt32 ltpid;
		public List<monsC> mons;
		public UInt32 gpid;

		public s2c_monster_spawn() {
			msg_type_ = 50020;
		}

		public override byte[] writebyte(){
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Each true written here is the presence bit that readbyte expects before mid,
			// respawntm, iid and the hp group, in that order.
			ba.write_bool(true);
			ba.write_uint(mid, 16);
			ba.write_bool(true);
			ba.write_uint(respawntm, 32);
			ba.write_bool(true);
			ba.write_uint(iid, 12);
			ba.write_bool(true);
			ba.write_uint(hp, 32);
			// The hp group values follow their single presence bit with no bits between them:
			// 32+32+16+16+10+3 = 109 bits.
			ba.write_uint(max_hp, 32);
			ba.write_uint(x, 16);
			ba.write_uint(y, 16);
			ba.write_uint(speed, 10);
			ba.write_uint(face, 3);
			// No presence bits are written for ltpid or gpid, so the packed bits end after face.
			return msg_bits.pack_rpc(20, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			UInt32 cnt_tmp_0 = 0;
			UInt32 ctI_0 = 0;
			if (buff.read_bits_available() > 1u) {
				var mid_0_exis  = buff.read_bool();
				if (mid_0_exis) {
					mid  = buff.read_uint(16u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var respawntm_6_exis  = buff.read_bool();
				if (respawntm_6_exis) {
					respawntm  = buff.read_uint(32u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var iid_0_exis  = buff.read_bool();
				if (iid_0_exis) {
					iid  = buff.read_uint(12u);
				}
			}
			// One presence bit governs hp, max_hp, x, y, speed and face together; face is 3 bits
			// (0 to 7) and speed 10 bits (0 to 1023).
			if (buff.read_bits_available() > 1u) {
				var hp_0_exis  = buff.read_bool();
				if (hp_0_exis) {
					hp  = buff.read_uint(32u);
					max_hp  = buff.read_uint(32u);
					x  = buff.read_uint(16u);
					y  = buff.read_uint(16u);
					speed  = buff.read_uint(10u);
					face  = buff.read_uint(3u);
				}
			}
			// ltpid and the mons list share one presence bit. The list is read only when at least
			// 8 bits remain for its count, and each entry is a 32-bit respawntm then a 16-bit mid,
			// 48 bits in all. mons stays null when ltpid is absent.
			if (buff.read_bits_available() > 1u) {
				var ltpid_2_exis  = buff.read_bool();
				if (ltpid_2_exis) {
					ltpid  = buff.read_uint(12u);
					if (buff.read_bits_available() >= 8u) {
					cnt_tmp_0  = buff.read_uint(8u);
					mons = new List<monsC>();
					ctI_0 = 0;
					for (;ctI_0 < cnt_tmp_0; ctI_0++){
						monsC l_tmp_0 = new monsC();
							l_tmp_0.respawntm  = buff.read_uint(32u);
							l_tmp_0.mid  = buff.read_uint(16u);
						mons.Add(l_tmp_0);
					}	
				}
				}
			}
			if (buff.read_bits_available() > 1u) {
				var gpid_1_exis  = buff.read_bool();
				if (gpid_1_exis) {
					// gpid is 4 bits (0 to 15).
					gpid  = buff.read_uint(4u);
				}
			}
			return this;
		}
		public class monsC {
			public UInt32 respawntm;
			public UInt32 mid;
		}
	}

	/// <summary>
	/// Player respawn: required stats, then optional type and shield; shield stays -9999999 when
	/// not sent.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50021)]
	public class s2c_player_respawn : Protocol_base {
		public const ushort t_msg_type = 50021;
		public UInt32 iid;
		public UInt32 hp;
		public UInt32 dp;
		public UInt32 mp;
		public UInt32 x;
		public UInt32 y;
		public UInt32 face;
		public UInt32 type;
		public Int32 shield = -9999999 ;

		public s2c_player_respawn() {
			msg_type_ = 50021;
		}

		public override byte[] writebyte(){
			base.writebyte();
			// Writes the seven required fields in readbyte's order and widths, 12+32+32+24+16+16+3
			// = 135 bits, with no presence bits for type or shield.
			BitsArray ba = new BitsArray();
			ba.write_uint(iid, 12);
			ba.write_uint(hp, 32);
			ba.write_uint(dp, 32);
			ba.write_uint(mp, 24);
			ba.write_uint(x, 16);
			ba.write_uint(y, 16);
			ba.write_uint(face, 3);
			return msg_bits.pack_rpc(21, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			iid = buff.read_uint(12u);
			hp = buff.read_uint(32u);
			dp = buff.read_uint(32u);
			mp = buff.read_uint(24u);
			x = buff.read_uint(16u);
			y = buff.read_uint(16u);
			face = buff.read_uint(3u);
			if (buff.read_bits_available() > 1u) {
				var type_0_exis  = buff.read_bool();
				if (type_0_exis) {
					type  = buff.read_uint(3u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				// This second presence bit guards shield, not type; the value is read as unsigned
				// 32 bits and cast to int.
				var type_1_exis  = buff.read_bool();
				if (type_1_exis) {
					shield  = (int)buff.read_uint(32u);
				}
			}
			return this;
		}
	}

	/// <summary>
	/// Result of a single-target skill: caster, target and a 3-bit hit value, then an optional
	/// state and an optional forced move.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50022)]
	public class s2c_single_skill_res : Protocol_base {
		public const ushort t_msg_type = 50022;
		public UInt32 sid;
		public UInt32 frm_iid;
		public UInt32 to_iid;
		public UInt32 hited;
		public msg_state_par states;
		public msg_fmv fmv;

		public s2c_single_skill_res() {
			msg_type_ = 50022;
		}

		public override byte[] writebyte(){
			base.writebyte();
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			sid = buff.read_uint(12u);
			frm_iid = buff.read_uint(12u);
			to_iid = buff.read_uint(12u);
			hited = buff.read_uint(3u);
			if (buff.read_bits_available() > 1u) {
				var states_0_exis  = buff.read_bool();
				if (states_0_exis) {
					states = new msg_state_par() ;
					// This state layout is a 9-bit id, a 16-bit par and two 32-bit times, 89 bits
					// after the presence bit; the last three values are cast from unsigned to int.
					states.id  = buff.read_uint(9u);
					states.par  = (int)buff.read_uint(16u);
					states.start_tm  = (int)buff.read_uint(32u);
					states.end_tm  = (int)buff.read_uint(32u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var fmv_5_exis  = buff.read_bool();
				if (fmv_5_exis) {
					fmv = new msg_fmv() ;
					fmv.to_x  = buff.read_uint(14u);
					fmv.to_y  = buff.read_uint(14u);
					// dir is 2 bits, so 0 to 3.
					fmv.dir  = buff.read_uint(2u);
				}
			}
			return this;
		}
	}

	/// <summary>
	/// Card and reward listing: an optional fetched card, the fetched card kinds with times, the
	/// held cards, per-kind reward details and a 2-bit tpchange.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50023)]
	public class s2c_item_card_res : Protocol_base {
		public const ushort t_msg_type = 50023;
		public msg_cards card_fetch;
		public List<msg_fetched_cards> fetched_cards;
		public List<msg_cards> cards;
		public List<msg_tpawds> tpawds;
		public UInt32 tpchange;

		public s2c_item_card_res() {
			msg_type_ = 50023;
		}

		public override byte[] writebyte(){
			base.writebyte();
			// In readbyte's form: no card fetched; the kinds fetched, the cards held and the kinds (their end, name,
			// bound ingots and items; no start, gold, ingots, equipment or description), each list behind its presence bit.
			BitsArray ba = new BitsArray();
			ba.write_bool(false);
			ba.write_bool(fetched_cards != null);
			// The count is written only for a non-null list. For null, the loop below walks an
			// empty list and writes nothing, which matches readbyte skipping the list on a clear
			// presence bit.
			if (fetched_cards != null)
				ba.write_uint((uint)fetched_cards.Count, 8u);
			foreach (msg_fetched_cards f in fetched_cards ?? new List<msg_fetched_cards>()) {
				ba.write_uint(f.tp, 10u);
				ba.write_uint(f.tm, 32u);
			}
			ba.write_bool(cards != null);
			if (cards != null) {
				ba.write_uint((uint)cards.Count, 8u);
				foreach (msg_cards c in cards) {
					ba.write_uint(c.tp, 10u);
					ba.write_str(c.cardid ?? string.Empty);
				}
			}
			ba.write_bool(tpawds != null);
			if (tpawds != null) {
				// This list uses a 12-bit count (up to 4095), unlike the 8-bit counts of the two
				// card lists; readbyte checks for 12 bits before reading it.
				ba.write_uint((uint)tpawds.Count, 12u);
				foreach (msg_tpawds a in tpawds) {
					ba.write_uint(a.tp, 10u);
					ba.write_uint(a.functp, 10u);
					ba.write_uint(a.uidbind, 2u);
					ba.write_uint(a.lvl, 10u);
					// This false is the presence bit for acttm; fintm and name that follow have no
					// presence bit of their own.
					ba.write_bool(false);
					ba.write_uint(a.fintm, 32u);
					ba.write_str(a.name ?? string.Empty);
					// This false and the next are the presence bits for gld and yb.
					ba.write_bool(false);
					ba.write_bool(false);
					// bndyb is sent only when positive, so a zero value goes out as absent and the
					// reader leaves bndyb at its default.
					ba.write_bool(a.bndyb > 0);
					if (a.bndyb > 0)
						ba.write_uint(a.bndyb, 24u);
					ba.write_bool(a.itm != null);
					if (a.itm != null) {
						// The item count is 5 bits, so readbyte reads at most 31 items per kind,
						// each a 16-bit id and a 12-bit cnt.
						ba.write_uint((uint)a.itm.Count, 5u);
						foreach (msg_itm t in a.itm) {
							ba.write_uint(t.id, 16u);
							ba.write_uint(t.cnt, 12u);
						}
					}
					// Presence bits for eqp and desc, both sent as absent.
					ba.write_bool(false);
					ba.write_bool(false);
				}
			}
			// Presence bit for tpchange, sent as absent.
			ba.write_bool(false);
			return msg_bits.pack_rpc(23, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			// cnt_tmp_1 and ctI_1 serve every top-level list, and cnt_tmp_5 and ctI_5 serve the
			// nested item and equipment lists; each loop resets its index first.
			UInt32 cnt_tmp_1 = 0;
			UInt32 ctI_1 = 0;
			UInt32 cnt_tmp_5 = 0;
			UInt32 ctI_5 = 0;

			if (buff.read_bits_available() > 1u) {
				var card_fetch_1_exis  = buff.read_bool();
				if (card_fetch_1_exis) {
					card_fetch = new msg_cards() ;
					card_fetch.tp  = buff.read_uint(10u);
					card_fetch.cardid  = buff.read_str();
				}
			}
			if (buff.read_bits_available() > 1u) {
				var fetched_cards_0_exis  = buff.read_bool();
				if (fetched_cards_0_exis) {
					// The list object is created only when its count fits in the remaining bits,
					// so a set presence bit with too few bits left still leaves the field null.
					if (buff.read_bits_available() >= 8u) {
					cnt_tmp_1  = buff.read_uint(8u);
					fetched_cards = new List<msg_fetched_cards>();
					ctI_1 = 0;
					for (;ctI_1 < cnt_tmp_1; ctI_1++){
						msg_fetched_cards l_tmp_1 = new msg_fetched_cards();
							l_tmp_1.tp  = buff.read_uint(10u);
							l_tmp_1.tm  = buff.read_uint(32u);
						fetched_cards.Add(l_tmp_1);
					}	
				}
				}
			}
			if (buff.read_bits_available() > 1u) {
				var cards_1_exis  = buff.read_bool();
				if (cards_1_exis) {
					if (buff.read_bits_available() >= 8u) {
					cnt_tmp_1  = buff.read_uint(8u);
					cards = new List<msg_cards>();
					ctI_1 = 0;
					for (;ctI_1 < cnt_tmp_1; ctI_1++){
						msg_cards l_tmp_1 = new msg_cards();
							l_tmp_1.tp  = buff.read_uint(10u);
							l_tmp_1.cardid  = buff.read_str();
						cards.Add(l_tmp_1);
					}	
				}
				}
			}
			if (buff.read_bits_available() > 1u) {
				var tpawds_1_exis  = buff.read_bool();
				if (tpawds_1_exis) {
					if (buff.read_bits_available() >= 12u) {
					cnt_tmp_1  = buff.read_uint(12u);
					tpawds = new List<msg_tpawds>();
					ctI_1 = 0;
					for (;ctI_1 < cnt_tmp_1; ctI_1++){
						msg_tpawds l_tmp_1 = new msg_tpawds();
							l_tmp_1.tp  = buff.read_uint(10u);
							l_tmp_1.functp  = buff.read_uint(10u);
							l_tmp_1.uidbind  = buff.read_uint(2u);
							l_tmp_1.lvl  = buff.read_uint(10u);
						// Inside each kind, acttm, gld, yb, bndyb, itm, eqp and desc each have
						// their own presence bit, while tp, functp, uidbind, lvl, fintm and name
						// are always read.
						if (buff.read_bits_available() > 1u) {
							var acttm_1_exis  = buff.read_bool();
							if (acttm_1_exis) {
								l_tmp_1.acttm  = buff.read_uint(32u);
							}
						}
							l_tmp_1.fintm  = buff.read_uint(32u);
							l_tmp_1.name  = buff.read_str();
						if (buff.read_bits_available() > 1u) {
							var gld_1_exis  = buff.read_bool();
							if (gld_1_exis) {
								l_tmp_1.gld  = buff.read_uint(24u);
							}
						}
						if (buff.read_bits_available() > 1u) {
							var yb_1_exis  = buff.read_bool();
							if (yb_1_exis) {
								l_tmp_1.yb  = buff.read_uint(24u);
							}
						}
						if (buff.read_bits_available() > 1u) {
							var bndyb_1_exis  = buff.read_bool();
							if (bndyb_1_exis) {
								l_tmp_1.bndyb  = buff.read_uint(24u);
							}
						}
						if (buff.read_bits_available() > 1u) {
							var itm_1_exis  = buff.read_bool();
							if (itm_1_exis) {
								if (buff.read_bits_available() >= 5u) {
								cnt_tmp_5  = buff.read_uint(5u);
								l_tmp_1.itm = new List<msg_itm>();
								ctI_5 = 0;
								for (;ctI_5 < cnt_tmp_5; ctI_5++){
									msg_itm l_tmp_5 = new msg_itm();
										l_tmp_5.id  = buff.read_uint(16u);
										l_tmp_5.cnt  = buff.read_uint(12u);
									l_tmp_1.itm.Add(l_tmp_5);
								}	
							}
							}
						}
						if (buff.read_bits_available() > 1u) {
							var eqp_1_exis  = buff.read_bool();
							if (eqp_1_exis) {
								if (buff.read_bits_available() >= 5u) {
								cnt_tmp_5  = buff.read_uint(5u);
								l_tmp_1.eqp = new List<msg_eqp>();
								ctI_5 = 0;
								for (;ctI_5 < cnt_tmp_5; ctI_5++){
									msg_eqp l_tmp_5 = new msg_eqp();
										l_tmp_5.id  = buff.read_uint(16u);
										l_tmp_5.flvl  = buff.read_uint(5u);
									// Each equipment entry has a 16-bit id and a 5-bit flvl, then
									// optional bnd (1 bit), gpid (8 bits) and flvl_exp (32 bits
									// cast to int).
									if (buff.read_bits_available() > 1u) {
										var bnd_1_exis  = buff.read_bool();
										if (bnd_1_exis) {
											l_tmp_5.bnd  = (int)buff.read_uint(1u);
										}
									}
									if (buff.read_bits_available() > 1u) {
										var gpid_1_exis  = buff.read_bool();
										if (gpid_1_exis) {
											l_tmp_5.gpid  = (int)buff.read_uint(8u);
										}
									}
									if (buff.read_bits_available() > 1u) {
										var flvl_exp_1_exis  = buff.read_bool();
										if (flvl_exp_1_exis) {
											l_tmp_5.flvl_exp  = (int)buff.read_uint(32u);
										}
									}
									l_tmp_1.eqp.Add(l_tmp_5);
								}	
							}
							}
						}
						if (buff.read_bits_available() > 1u) {
							var desc_1_exis  = buff.read_bool();
							if (desc_1_exis) {
								l_tmp_1.desc  = buff.read_str();
							}
						}
						// A kind sent without items or equipment keeps itm and eqp null.
						tpawds.Add(l_tmp_1);
					}	
				}
				}
			}
			if (buff.read_bits_available() > 1u) {
				var tpchange_1_exis  = buff.read_bool();
				if (tpchange_1_exis) {
					// tpchange is 2 bits, 0 to 3.
					tpchange  = buff.read_uint(2u);
				}
			}
			return this;
		}
	}

	/// <summary>
	/// Adds buff states to one entity: a 12-bit id, then a list of states with the same 89-bit
	/// layout as s2c_single_skill_res.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50024)]
	public class s2c_add_state : Protocol_base {
		public const ushort t_msg_type = 50024;
		public UInt32 iid;
		public List<msg_state_par> states;

		public s2c_add_state() {
			msg_type_ = 50024;
		}

		public override byte[] writebyte(){
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(iid, 12);
			// states must be non-null here; its count goes into 4 bits, which readbyte reads back
			// as 0 to 15.
			ba.write_uint((uint)states.Count, 4);
			foreach (msg_state_par state in states)
			{
				ba.write_uint(state.id, 9);
				ba.write_uint((uint)state.par, 16);
				ba.write_uint((uint)state.start_tm, 32);
				ba.write_uint((uint)state.end_tm, 32);
			}
			return msg_bits.pack_rpc(24, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			UInt32 cnt_tmp_4 = 0;
			UInt32 ctI_4 = 0;
			iid = buff.read_uint(12u);
			// The states list is created only when 4 bits remain for its count, so a null list
			// means no count was read.
			if (buff.read_bits_available() >= 4u) {
				states = new List<msg_state_par>();
				cnt_tmp_4  = buff.read_uint(4u);
				ctI_4 = 0;
				for (;ctI_4 < cnt_tmp_4; ctI_4++){
					msg_state_par l_tmp_4 = new msg_state_par();
					l_tmp_4.id  = buff.read_uint(9u);
					l_tmp_4.par  = (int)buff.read_uint(16u);
					l_tmp_4.start_tm  = (int)buff.read_uint(32u);
					l_tmp_4.end_tm  = (int)buff.read_uint(32u);
					states.Add(l_tmp_4);
				}
			}
			return this;
		}
	}

	/// <summary>
	/// Death of one entity with an optional killer; frm_iid stays 0 when not sent.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50025)]
	public class s2c_die : Protocol_base {
		public const ushort t_msg_type = 50025;
		public UInt32 iid;
		public UInt32 frm_iid;

		public s2c_die() {
			msg_type_ = 50025;
		}

		public override byte[] writebyte(){
			base.writebyte();
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			iid = buff.read_uint(12u);
			if (buff.read_bits_available() > 1u) {
				var frm_iid_0_exis  = buff.read_bool();
				if (frm_iid_0_exis) {
					frm_iid  = buff.read_uint(12u);
				}
			}
			return this;
		}
	}

	/// <summary>
	/// Attribute change for one entity: an optional hp-change group, then a run of optional stats,
	/// each with its own presence bit. The read order below (maxhp, maxdp, max_shield, speed and so
	/// on) differs from the field declaration order, and only the read order counts on the wire.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50026)]
	public class s2c_attchange : Protocol_base {
		public const ushort t_msg_type = 50026;
		public UInt32 iid;
		public msg_hpchange hpchange;
		public UInt32 maxhp;
		public UInt32 maxdp;
		public UInt32 speed;
		public Cross.Variant in_pczone;
		public UInt32 follow;
		public bool ghost;
		public UInt32 ride_mon_id;
		public UInt32 supervip;
		public UInt32 phoneverify;
		public Int32 max_shield = -9999999 ;
		public Int32 shield = -9999999 ;
		public Int32 shield_recovery_add = -9999999 ;
		public Int32 shield_in_add = -9999999 ;
		public Int32 shield_subdmg = -9999999 ;
		public Cross.Variant passive_add_hp;

		public s2c_attchange() {
			msg_type_ = 50026;
		}

		public override byte[] writebyte(){
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Encodes only iid, the hp-change group and maxhp; no presence bits are written for
			// any later field.
			ba.write_uint(iid, 12);
			ba.write_bool(hpchange != null);
			if (hpchange != null)
			{
				// Writes false for dpadd, then true for hpadd with its signed 32-bit value and the
				// die bit, then false for shield_dmg.
				ba.write_bool(false);
				ba.write_bool(true);
				ba.write_int(hpchange.hpadd, 32);
				ba.write_bool(hpchange.die);
				ba.write_bool(false);
				// frm_iid and sid are each sent only when nonzero, so a zero value travels as
				// absent.
				ba.write_bool(hpchange.frm_iid > 0);
				if (hpchange.frm_iid > 0)
					ba.write_uint(hpchange.frm_iid, 12);
				ba.write_bool(hpchange.sid > 0);
				if (hpchange.sid > 0)
					ba.write_uint(hpchange.sid, 12);
				// Presence bit for the hited part, sent as absent; maxhp follows only when
				// positive.
				ba.write_bool(false);
			}
			ba.write_bool(maxhp > 0);
			if (maxhp > 0)
				ba.write_uint(maxhp, 32);
			return msg_bits.pack_rpc(26, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			UInt32 cnt_tmp_2 = 0;
			UInt32 ctI_2 = 0;
			iid = buff.read_uint(12u);
			if (buff.read_bits_available() > 1u) {
				var hpchange_9_exis  = buff.read_bool();
				if (hpchange_9_exis) {
					hpchange = new msg_hpchange() ;
					if (buff.read_bits_available() > 1u) {
						var dpadd_0_exis  = buff.read_bool();
						if (dpadd_0_exis) {
							hpchange.dpadd  = buff.read_int(32u);
						}
					}
					if (buff.read_bits_available() > 1u) {
						var hpadd_0_exis  = buff.read_bool();
						if (hpadd_0_exis) {
							hpchange.hpadd  = buff.read_int(32u);
							hpchange.die  = buff.read_bool();
						}
					}
					if (buff.read_bits_available() > 1u) {
						var shield_dmg_1_exis  = buff.read_bool();
						if (shield_dmg_1_exis) {
							hpchange.shield_dmg  = buff.read_int(32u);
						}
					}
					if (buff.read_bits_available() > 1u) {
						var frm_iid_1_exis  = buff.read_bool();
						if (frm_iid_1_exis) {
							hpchange.frm_iid  = buff.read_uint(12u);
						}
					}
					if (buff.read_bits_available() > 1u) {
						var sid_1_exis  = buff.read_bool();
						if (sid_1_exis) {
							hpchange.sid  = buff.read_uint(12u);
						}
					}
					if (buff.read_bits_available() > 1u) {
						var hited_0_exis  = buff.read_bool();
						if (hited_0_exis) {
							hpchange.hited  = buff.read_uint(3u);
							// Only a hited value of 3 carries the critical-hit list: a 5-bit count
							// (0 to 31) of 5-bit values, then the dobdmg bit. With two entries
							// this adds 5 + 2×5 + 1 = 16 bits after hited.
							if (hpchange.hited == 3)
                            {
								cnt_tmp_2  = buff.read_uint(5u);
								hpchange.criatk = new List<uint>();
								ctI_2 = 0;
								for (;ctI_2 < cnt_tmp_2; ctI_2++){
									hpchange.criatk.Add(buff.read_uint(5u));
								}
								hpchange.dobdmg   = buff.read_bool();
							}
						}
					}
				}
			}
			if (buff.read_bits_available() > 1u) {
				var maxhp_1_exis  = buff.read_bool();
				if (maxhp_1_exis) {
					maxhp  = buff.read_uint(32u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var maxdp_1_exis  = buff.read_bool();
				if (maxdp_1_exis) {
					maxdp  = buff.read_uint(32u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var max_shield_1_exis  = buff.read_bool();
				if (max_shield_1_exis) {
					// max_shield is read as unsigned and cast to int, while the other shield
					// values below use read_int.
					max_shield  = (int)buff.read_uint(32u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var speed_0_exis  = buff.read_bool();
				if (speed_0_exis) {
					speed  = buff.read_uint(10u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var in_pczone_0_exis  = buff.read_bool();
				if (in_pczone_0_exis) {
					in_pczone = new Cross.Variant() ;
					// in_pczone ends up holding the bool that follows its presence bit, cast to
					// Cross.Variant; passive_add_hp below is handled the same way.
					in_pczone  = (Cross.Variant)buff.read_bool();
				}
			}
			if (buff.read_bits_available() > 1u) {
				var follow_5_exis  = buff.read_bool();
				if (follow_5_exis) {
					follow  = buff.read_uint(16u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var ghost_0_exis  = buff.read_bool();
				if (ghost_0_exis) {
					ghost  = buff.read_bool();
				}
			}
			if (buff.read_bits_available() > 1u) {
				var ride_mon_id_0_exis  = buff.read_bool();
				if (ride_mon_id_0_exis) {
					ride_mon_id  = buff.read_uint(16u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var supervip_0_exis  = buff.read_bool();
				if (supervip_0_exis) {
					supervip  = buff.read_uint(2u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var phoneverify_1_exis  = buff.read_bool();
				if (phoneverify_1_exis) {
					phoneverify  = buff.read_uint(2u);
				}
			}
			// shield, shield_recovery_add, shield_in_add and shield_subdmg are signed 32-bit
			// values; each keeps -9999999 when its bit is clear, so that value marks a field that
			// was not received.
			if (buff.read_bits_available() > 1u) {
				var shield_1_exis  = buff.read_bool();
				if (shield_1_exis) {
					shield  = buff.read_int(32u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var shield_recovery_add_1_exis  = buff.read_bool();
				if (shield_recovery_add_1_exis) {
					shield_recovery_add  = buff.read_int(32u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var shield_in_add_1_exis  = buff.read_bool();
				if (shield_in_add_1_exis) {
					shield_in_add  = buff.read_int(32u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var shield_subdmg_1_exis  = buff.read_bool();
				if (shield_subdmg_1_exis) {
					shield_subdmg  = buff.read_int(32u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var passive_add_hp_1_exis  = buff.read_bool();
				if (passive_add_hp_1_exis) {
					passive_add_hp = new Cross.Variant() ;
					passive_add_hp  = (Cross.Variant)buff.read_bool();
				}
			}
			return this;
		}
	}

	/// <summary>
	/// Skill cast result. Its 16-bit signed res picks the layout: 1 carries sid plus optional costs
	/// and cooldowns, 2 carries frm_iid and sid, and any other value carries nothing more.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50027)]
	public class s2c_cast_skill_res : Protocol_base {
		public const ushort t_msg_type = 50027;
		public Int32 res = -9999999 ;
		public UInt32 sid;
		public Int32 mp_c = -9999999 ;
		public Int32 agry_c = -9999999 ;
		public Int32 act_c = -9999999 ;
		public UInt32 cdtm;
		public UInt32 cd_tm_spec;
		public UInt32 frm_iid;

		public s2c_cast_skill_res() {
			msg_type_ = 50027;
		}

		public override byte[] writebyte(){
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			if (res == 1)
			{
				ba.write_uint(sid, 12);
				// mp_c is sent only when above the -9999999 marker, as a 12-bit signed value;
				// agry_c and act_c always go out as absent.
				ba.write_bool(mp_c > -9999999);
				if (mp_c > -9999999)
					ba.write_int(mp_c, 12);
				ba.write_bool(false);
				ba.write_bool(false);
				// cdtm is sent only when positive, in 24 bits; no presence bit is written for
				// cd_tm_spec.
				ba.write_bool(cdtm > 0);
				if (cdtm > 0)
					ba.write_uint(cdtm, 24);
			}
			else if (res == 2)
			{
				// For res 2 the bits come to 16 + 12 + 12 = 40 before packing.
				ba.write_uint(frm_iid, 12);
				ba.write_uint(sid, 12);
			}
			return msg_bits.pack_rpc(27, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			// res must be read first, since its value decides which fields follow; the fields of
			// the branch not taken keep their defaults.
			res  = buff.read_int(16u);
			if (res == 1)
			{
				sid = buff.read_uint(12u);
				if (buff.read_bits_available() > 1u) {
					var mp_c_1_exis  = buff.read_bool();
				if (mp_c_1_exis) {
					// mp_c is 12-bit signed, agry_c 16-bit and act_c 8-bit; each stays -9999999
					// when absent.
					mp_c  = buff.read_int(12u);
				    }
				}
				if (buff.read_bits_available() > 1u) {
					var agry_c_1_exis  = buff.read_bool();
				if (agry_c_1_exis) {
					agry_c  = buff.read_int(16u);
				    }
				}
				if (buff.read_bits_available() > 1u) {
					var act_c_1_exis  = buff.read_bool();
				if (act_c_1_exis) {
					act_c  = buff.read_int(8u);
				    }
				}
				if (buff.read_bits_available() > 1u) {
					var cdtm_1_exis  = buff.read_bool();
				if (cdtm_1_exis) {
					cdtm  = buff.read_uint(24u);
				    }
				}
				if (buff.read_bits_available() > 1u) {
					var cd_tm_spec_1_exis  = buff.read_bool();
				if (cd_tm_spec_1_exis) {
					cd_tm_spec  = buff.read_uint(24u);
				    }
				}
			}
			else if (res == 2)
			{
				frm_iid = buff.read_uint(12u);
				sid = buff.read_uint(12u);
			}
			return this;
		}
	}

	/// <summary>
	/// Start of a skill cast: caster, optional target id and optional target position, then the
	/// required tm and skid.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50028)]
	public class s2c_casting_skill_res : Protocol_base {
		public const ushort t_msg_type = 50028;
		public UInt32 iid;
		public UInt32 to_iid;
		public to_pos pos;
		public UInt32 tm;
		public UInt32 skid;

		public s2c_casting_skill_res() {
			msg_type_ = 50028;
		}

		public override byte[] writebyte(){
			base.writebyte();
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			iid = buff.read_uint(12u);
			if (buff.read_bits_available() > 1u) {
				var to_iid_0_exis  = buff.read_bool();
				if (to_iid_0_exis) {
					to_iid  = buff.read_uint(12u);
				}
			}
			if (buff.read_bits_available() > 1u) {
				var pos_1_exis  = buff.read_bool();
				if (pos_1_exis) {
					pos = new to_pos() ;
					pos.x  = buff.read_uint(14u);
					pos.y  = buff.read_uint(14u);
				}
			}
			// tm and skid come after both optional parts, so their offset depends on which
			// presence bits were set; tm is only 12 bits (0 to 4095).
			tm = buff.read_uint(12u);
			skid = buff.read_uint(12u);
			return this;
		}
	}

	/// <summary>
	/// Cancel of a cast, carrying only the caster's 12-bit id.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50029)]
	public class s2c_cancel_casting_res : Protocol_base {
		public const ushort t_msg_type = 50029;
		public UInt32 iid;

		public s2c_cancel_casting_res() {
			msg_type_ = 50029;
		}

		public override byte[] writebyte(){
			base.writebyte();
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			iid = buff.read_uint(12u);
			return this;
		}
	}

	/// <summary>
	/// Visibility change: a 12-bit id and a 2-bit invisible value (0 to 3).
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50030)]
	public class s2c_sprite_invisible : Protocol_base {
		public const ushort t_msg_type = 50030;
		public UInt32 iid;
		public UInt32 invisible;

		public s2c_sprite_invisible() {
			msg_type_ = 50030;
		}

		public override byte[] writebyte(){
			base.writebyte();
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			iid = buff.read_uint(12u);
			invisible = buff.read_uint(2u);
			return this;
		}
	}

	/// <summary>
	/// Removes buff states from one entity: a 12-bit id and a list of 9-bit state ids.
	/// </summary>
	[global::NetSocket.MessagePortalAttribute(50031)]
	public class s2c_rmv_state : Protocol_base {
		public const ushort t_msg_type = 50031;
		public UInt32 iid;
		public List<uint> ids;

		public s2c_rmv_state() {
			msg_type_ = 50031;
		}

		public override byte[] writebyte(){
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(iid, 12);
			// ids must be non-null; its count is written in 5 bits and read back as 0 to 31.
			ba.write_uint((uint)ids.Count, 5);
			foreach (uint id in ids)
				ba.write_uint(id, 9);
			return msg_bits.pack_rpc(31, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			UInt32 cnt_tmp_6 = 0;
			UInt32 ctI_6 = 0;
			iid = buff.read_uint(12u);
			// ids is created only when 5 bits remain for the count, so null means the count was
			// missing.
			if (buff.read_bits_available() >= 5u) {
				ids = new List<uint>();
				cnt_tmp_6  = buff.read_uint(5u);
				ctI_6 = 0;
				for (;ctI_6 < cnt_tmp_6; ctI_6++){
					ids.Add(buff.read_uint(9u));
				}
			}
			return this;
		}
	}
}
