/*
 * Encodes and decodes a role's full profile as a bit stream. Eight fixed identity fields come
 * first: name, cid, level, carr, carrlvl, sex, camp and combpt. A long run of optional values,
 * lists and grouped sections follows, each behind its own presence bit, ending with attributes and
 * three records of the msg_wing_info type. readbyte walks the stream in one fixed order and takes
 * a group only when bits remain and its bit is 1, so unsent groups keep their current values.
 * writebyte emits the same order but fills only some groups, writing a zero bit for every group it
 * skips. Any change to readbyte's order or widths must therefore be mirrored in writebyte's bit
 * counts.
 */
using Cross;
using System.Collections.Generic;

namespace NetSocket.Request
{
    [MessagePortalAttribute(t_msg_type)]
    public class s2c_query_ply_info_res : Protocol_base
    {
        // s2c_query_ply_info_res
        public const ushort t_msg_type = 50253;

        public string name;
        public uint cid;
        public uint level;
        public uint carr;
        public uint carrlvl;
        public uint sex;
        public uint camp;
        public uint combpt;
        /// <summary>
        /// -9999999 marks an int field as absent. readbyte replaces it only when the field's
        /// presence bit is set, and writebyte sends none of the fields that carry this default.
        /// </summary>
        public int marryid = -9999999;
        public int mate_cid = -9999999;
        public int marry_lv = -9999999;
        public int sweetlevel = -9999999;
        /// <summary>
        /// The lists and section objects stay null until readbyte finds them present in the stream.
        /// </summary>
        public List<msg_shield_skill> shield_skill;
        public List<msg_shield_skill> marry_tree_skill;
        public msg_pro_shield pro_shield;
        public msg_pro_shield iron_shield;
        public uint pvip;
        public uint ypvip;
        public uint platvip;
        public uint platyvip;
        public List<msg_pvipinfo> pvipinfo;
        public uint noblv;
        public bool nobshow;
        public uint svrid;
        public string svrnm;
        public bool online;
        public uint map_id;
        /// <summary>
        /// pk_v is the one signed value in the location group, read and written with read_int and
        /// write_int over 10 bits.
        /// </summary>
        public int pk_v;
        public uint rednm;
        public uint km;
        public uint kp;
        public uint x;
        public uint y;
        public bool is_end;
        public uint resetlvl;
        public uint clanid;
        public uint teamid;
        /// <summary>
        /// Each EquipInfo holds one worn piece. Its fixed part is always present in the stream, and
        /// its stones and later values are optional.
        /// </summary>
        public List<EquipInfo> equip;
        public msg_edu_equip edu_equip;
        public msg_edu_weapon edu_weapon;
        public msg_edu_pet edu_pet;
        public msg_edu_baobao edu_baobao;
        public msg_edu_wing edu_wing;
        public List<education> education;
        public uint eqp_flvl_total_lvl;
        public uint eqp_stone_total_lvl;
        public uint eqp_talent_total_lvl;
        public uint eqp_fh_total_lvl;
        public int eqp_grdlvl_total_lvl = -9999999;
        public int eqp_suit_total_lvl = -9999999;
        public int eqp_aw_total_lvl_id = -9999999;
        public int eqp_fpe_total_lvl_id = -9999999;
        public uint hp;
        public uint max_hp;
        public uint str;
        public uint agi;
        public uint con;
        public uint inte;
        public uint atk;
        public uint atk_min;
        public uint atk_max_mul;
        public uint atk_min_mul;
        public uint atk_max;
        public uint def;
        public uint def_add;
        public uint mdef;
        public uint mdef_add;
        public uint matk;
        public uint matk_add;
        public uint atk_rate;
        public uint miss_rate;
        public uint exatk;
        public uint mexatk;
        public uint matk_rate;
        public uint matk_rate_add;
        public uint mmiss_rate;
        public uint mmiss_rate_add;
        public uint atk_mul;
        public uint def_mul;
        public uint mdef_mul;
        public uint hp_mul;
        public uint extra_add_all_atk_val;
        public int extra_sub_all_atk_val = -9999999;
        public uint direct_add_all_atk;
        public uint direct_sub_all_atk_bak;
        public uint direct_sub_def;
        public uint direct_sub_atker_atk;
        public uint exper_add;
        public uint exdmg;
        public uint mexper_add;
        public uint atk_add;
        public uint matk_mul;
        public uint mp;
        public List<msg_nob_break> nob_break;
        public msg_wing_info wing_info;
        public msg_wing_info magic_info;
        public msg_wing_info guard_info;

        public s2c_query_ply_info_res()
        {
            msg_type_ = 50253;
        }

        /// <summary>
        /// The server's side, in readbyte's form, of what the stand-in sends: the role's fixed fields, its nobility
        /// level and whether it is online on which map, its worn pieces and attributes; each optional field not sent
        /// absent (its presence bit 0).
        /// </summary>
        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            // The eight fixed fields have no presence bits, and readbyte reads them
            // unconditionally in this order and at these widths: a string, 24, 10, 4, 5, 1, 2 and
            // 24 bits. For example, level must fit in 0 to 1023.
            ba.write_str(name);
            ba.write_uint(cid, 24);
            ba.write_uint(level, 10);
            ba.write_uint(carr, 4);
            ba.write_uint(carrlvl, 5);
            ba.write_uint(sex, 1);
            ba.write_uint(camp, 2);
            ba.write_uint(combpt, 24);
            // These are thirteen absent groups, in readbyte's order: marryid, mate_cid, marry_lv,
            // sweetlevel, the two skill lists, pro_shield, iron_shield, the four vip values and
            // the pvipinfo list.
            for (int i = 0; i < 13; i++)
                ba.write_bool(false);
            // noblv sits between optional groups but has no presence bit on either side.
            ba.write_uint(noblv, 8);
            // These three zero bits mark nobshow, svrid and svrnm as absent.
            for (int i = 0; i < 3; i++)
                ba.write_bool(false);
            // This bit marks the location group present. readbyte then takes its nine values as a
            // unit: online, a 12-bit map, a signed 10-bit pk_v, then 3, 24, 24, 15 and 15 bits,
            // and is_end, 105 bits in all.
            ba.write_bool(true);
            ba.write_bool(online);
            ba.write_uint(map_id, 12);
            ba.write_int(pk_v, 10);
            ba.write_uint(rednm, 3);
            ba.write_uint(km, 24);
            ba.write_uint(kp, 24);
            ba.write_uint(x, 15);
            ba.write_uint(y, 15);
            ba.write_bool(is_end);
            // No reset level; the clan and the team, when in one; the worn pieces (no stones, nor the optional fields of a
            // piece); the training outfit and weapon, when given; the hit points, attack and defence.
            ba.write_bool(false);
            // Zero stands for none here. clanid 0 writes only a 0 bit, while clanid 7 writes a 1
            // and then 7 in 20 bits; teamid below works the same way with 12 bits.
            ba.write_bool(clanid > 0);
            if (clanid > 0)
                ba.write_uint(clanid, 20);
            ba.write_bool(teamid > 0);
            if (teamid > 0)
                ba.write_uint(teamid, 12);
            // A null equip list is sent as absent. An empty list is sent as present with a count
            // of 0, and readbyte then builds an empty list.
            ba.write_bool(equip != null);
            if (equip != null)
            {
                // The count takes 5 bits, so at most 31 pieces can be stated.
                ba.write_uint((uint)equip.Count, 5);
                foreach (EquipInfo e in equip)
                {
                    // Each piece's fixed fields go out in readbyte's order and widths: 32, 16, 5,
                    // 30, 22, 22 and 24 bits plus one bit, 152 bits in all. exatt is cast to uint
                    // for the 22-bit field.
                    ba.write_uint(e.id, 32);
                    ba.write_uint(e.tpid, 16);
                    ba.write_uint(e.flvl, 5);
                    ba.write_uint(e.fpt, 30);
                    ba.write_uint(e.fp, 22);
                    ba.write_uint((uint)e.exatt, 22);
                    ba.write_uint(e.flag, 24);
                    ba.write_bool(e.bnd);
                    // readbyte takes the stone count without a presence bit whenever more than 3
                    // bits remain, so a bare 3-bit count of 0 is written here rather than a flag.
                    ba.write_uint(0, 3);
                    // These are twenty zero bits, one for each optional group of a piece. They
                    // cover dura, expire, veriex_cnt, the bcnt trio, addition_att, fh, aw, aw_sk,
                    // aw_sk_lvl, grdlvl, fpe_lvl, suit_lvl, the four gs values, btatt, tmpbtatt,
                    // t_lvl and the avatar pair.
                    for (int i = 0; i < 20; i++)
                        ba.write_bool(false);
                }
            }
            // Writes one training record in the form readbyte reads it: a presence bit, then, only
            // when given, three 12-bit values and the active flag, 37 bits in all. When given is
            // false, the other arguments are ignored.
            void Edu(bool given, uint id, uint line, uint line_lvl, bool is_active)
            {
                // Edu closes over ba, so every record lands in the same stream at the current
                // position.
                ba.write_bool(given);
                if (given)
                {
                    ba.write_uint(id, 12);
                    ba.write_uint(line, 12);
                    ba.write_uint(line_lvl, 12);
                    ba.write_bool(is_active);
                }
            }
            // The null-conditional defaults only fill arguments that go unused. With edu_equip
            // null, a single 0 bit is written.
            Edu(edu_equip != null, edu_equip?.id ?? 0, edu_equip?.line ?? 0, edu_equip?.line_lvl ?? 0, edu_equip?.is_active ?? false);
            Edu(edu_weapon != null, edu_weapon?.id ?? 0, edu_weapon?.line ?? 0, edu_weapon?.line_lvl ?? 0, edu_weapon?.is_active ?? false);
            // No pet, baby or wing training, no educations, no equipment totals; no str, agi, con, inte, nor attack range.
            for (int i = 0; i < 12; i++)
                ba.write_bool(false);
            // hp and max_hp are each sent as present, with 32 bits apiece.
            ba.write_bool(true);
            ba.write_uint(hp, 32);
            ba.write_bool(true);
            ba.write_uint(max_hp, 32);
            for (int i = 0; i < 4; i++)
                ba.write_bool(false);
            // atk is sent as present in 32 bits. The next bit marks the atk_min/atk_max pair
            // absent, and that pair uses one bit for both.
            ba.write_bool(true);
            ba.write_uint(atk, 32);
            ba.write_bool(false);
            // def and def_add share this one presence bit, and readbyte reads them together as 64
            // bits.
            ba.write_bool(true);
            ba.write_uint(def, 32);
            ba.write_uint(def_add, 32);
            // Writes one presence bit per value and, when given, the value in 32 bits. For
            // example, Given(true, 5, 7) writes 1, 5, 1, 7 for 66 bits, while Given(false, new
            // uint[10]) writes ten 0 bits and ignores the array. With given true, each value must
            // be one that readbyte reads alone in 32 bits, and every true call below passes such
            // values.
            void Given(bool given, params uint[] values)
            {
                foreach (uint v in values)
                {
                    ba.write_bool(given);
                    if (given)
                        ba.write_uint(v, 32);
                }
            }
            // No magic pair, rates or extra attacks; the multipliers of attack, defence, magic defence and hit points,
            // no extra values, the direct damage bonus and reduction, none of the other direct values, then the
            // multiplier of magic attack and the mana.
            Given(false, new uint[10]);
            // The ten skipped bits just above are the mdef pair, the matk pair (one bit each),
            // atk_rate, miss_rate, exatk, mexatk and the four magic rate values.
            Given(true, atk_mul, def_mul, mdef_mul, hp_mul);
            // These two skipped bits are extra_add_all_atk_val and extra_sub_all_atk_val.
            Given(false, new uint[2]);
            Given(true, direct_add_all_atk, direct_sub_all_atk_bak);
            // These six skipped bits are direct_sub_def, direct_sub_atker_atk, exper_add, exdmg,
            // mexper_add and atk_add.
            Given(false, new uint[6]);
            Given(true, matk_mul, mp);
            // Nothing is written after mp. nob_break, atk_min_mul, atk_max_mul and the three
            // msg_wing_info records are therefore left to readbyte's bits-remaining checks.
            return msg_bits.pack_rpc(253, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);

            // The eight fixed fields are read without presence bits, so the stream must hold at
            // least their bits. The read_bits_available checks begin only after them.
            name = buff.read_str();
            cid = buff.read_uint(24);
            level = buff.read_uint(10);
            carr = buff.read_uint(4);
            carrlvl = buff.read_uint(5);
            sex = buff.read_uint(1);
            camp = buff.read_uint(2);
            combpt = buff.read_uint(24);
            // This pattern is used throughout: the presence bit is consumed only when more than
            // one bit remains. With exactly one bit left it is not read, so a lone trailing bit is
            // never taken as a flag and the field keeps its value.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { marryid = (int)buff.read_uint(16); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { mate_cid = (int)buff.read_uint(24); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { marry_lv = (int)buff.read_uint(8); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { sweetlevel = (int)buff.read_uint(10); }
            //n
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 6)
            {
                // For lists, the count is read only when the presence bit is 1 and at least 6 bits
                // remain. A set bit with fewer bits left consumes the bit but leaves shield_skill
                // as it was. A 6-bit count allows up to 63 entries of 32 bits each.
                uint size2 = buff.read_uint(6);
                shield_skill = new List<msg_shield_skill>();
                for (uint i2 = 0; i2 < size2; ++i2)
                {
                    msg_shield_skill tmp3 = new msg_shield_skill();
                    tmp3.skid = buff.read_uint(16);
                    tmp3.sklvl = buff.read_uint(16);
                    shield_skill.Add(tmp3);
                }
            }
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 6)
            {
                // marry_tree_skill uses the same layout as shield_skill, read into its own list.
                uint size2 = buff.read_uint(6);
                marry_tree_skill = new List<msg_shield_skill>();
                for (uint i2 = 0; i2 < size2; ++i2)
                {
                    msg_shield_skill tmp3 = new msg_shield_skill();
                    tmp3.skid = buff.read_uint(16);
                    tmp3.sklvl = buff.read_uint(16);
                    marry_tree_skill.Add(tmp3);
                }
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                // pro_shield and iron_shield share one layout behind one bit: a 7-bit line and a
                // 7-bit line_lvl.
                pro_shield = new msg_pro_shield();
                pro_shield.line = buff.read_uint(7);
                pro_shield.line_lvl = buff.read_uint(7);
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                iron_shield = new msg_pro_shield();
                iron_shield.line = buff.read_uint(7);
                iron_shield.line_lvl = buff.read_uint(7);
            }
            // The four vip values are 5 bits each, 0 to 31, and each has its own presence bit.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { pvip = buff.read_uint(5); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { ypvip = buff.read_uint(5); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { platvip = buff.read_uint(5); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { platyvip = buff.read_uint(5); }
            //n
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 4)
            {
                // The pvipinfo count takes 4 bits, up to 15 entries. Each entry is a string pf
                // followed by four optional 5-bit values, so entries vary in length.
                uint size2 = buff.read_uint(4);
                pvipinfo = new List<msg_pvipinfo>();
                for (uint i2 = 0; i2 < size2; ++i2)
                {
                    msg_pvipinfo tmp3 = new msg_pvipinfo();
                    tmp3.pf = buff.read_str();
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.pvip = buff.read_uint(5); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.ypvip = buff.read_uint(5); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.platvip = buff.read_uint(5); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.platyvip = buff.read_uint(5); }
                    pvipinfo.Add(tmp3);
                }
            }
            // noblv has no presence bit, so changing the width of any earlier group shifts every
            // bit read from here on.
            noblv = buff.read_uint(8);
            // nobshow takes two bits: a presence bit of 1, then the bool itself.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { nobshow = buff.read_bool(); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { svrid = buff.read_uint(16); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { svrnm = buff.read_str(); }
            // The location group is nine values behind one presence bit. pk_v is read signed, and
            // the rest unsigned.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                online = buff.read_bool();
                map_id = buff.read_uint(12);
                pk_v = buff.read_int(10);
                rednm = buff.read_uint(3);
                km = buff.read_uint(24);
                kp = buff.read_uint(24);
                x = buff.read_uint(15);
                y = buff.read_uint(15);
                is_end = buff.read_bool();
            }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { resetlvl = buff.read_uint(4); }
            // clanid and teamid stay 0 when absent, and writebyte also uses 0 to mean none.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { clanid = buff.read_uint(20); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { teamid = buff.read_uint(12); }
            //n
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 5)
            {
                // The count takes 5 bits, up to 31 pieces. Each piece opens with 152 fixed bits
                // before its optional parts.
                uint size2 = buff.read_uint(5);
                equip = new List<EquipInfo>();
                for (uint i2 = 0; i2 < size2; ++i2)
                {
                    EquipInfo tmp3 = new EquipInfo();
                    tmp3.id = buff.read_uint(32);
                    tmp3.tpid = buff.read_uint(16);
                    tmp3.flvl = buff.read_uint(5);
                    tmp3.fpt = buff.read_uint(30);
                    tmp3.fp = buff.read_uint(22);
                    tmp3.exatt = (int)buff.read_uint(22);
                    tmp3.flag = buff.read_uint(24);
                    tmp3.bnd = buff.read_bool();
                    //n
                    if (buff.read_bits_available() > 3)
                    {
                        // The stone count has no presence bit. It is taken whenever more than
                        // three bits remain, and with three or fewer tmp3.stn is not assigned.
                        // Each stone is 32 + 16 + 1 + 3 + 1 = 53 bits.
                        uint size4 = buff.read_uint(3);
                        tmp3.stn = new List<StoneInfo>();
                        for (uint i4 = 0; i4 < size4; ++i4)
                        {
                            StoneInfo tmp5 = new StoneInfo();
                            tmp5.id = buff.read_uint(32);
                            tmp5.tpid = buff.read_uint(16);
                            tmp5.bnd = buff.read_bool();
                            tmp5.idx = buff.read_uint(3);
                            // is_active is read as a bool and stored through a cast to Variant.
                            tmp5.is_active = (Variant)buff.read_bool();
                            tmp3.stn.Add(tmp5);
                        }
                    }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.dura = buff.read_uint(16); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.expire = buff.read_uint(32); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.veriex_cnt = buff.read_uint(3); }
                    // bcnt, kcnt and brk form one group behind a single bit: 24 + 24 + 1 = 49
                    // bits.
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        tmp3.bcnt = buff.read_uint(24);
                        tmp3.kcnt = buff.read_uint(24);
                        tmp3.brk = buff.read_bool();
                    }
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        // addition_att is created only when its bit is set, with two 32-bit
                        // values, and otherwise stays as EquipInfo holds it.
                        AdditionAttInfo tmp4 = new AdditionAttInfo();
                        tmp4.att_id = buff.read_uint(32);
                        tmp4.att_lvl = buff.read_uint(32);
						tmp3.addition_att = tmp4;
                    }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.fh = buff.read_uint(5); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.aw = (int)buff.read_uint(10); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.aw_sk = (int)buff.read_uint(12); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.aw_sk_lvl = (int)buff.read_uint(10); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.grdlvl = (int)buff.read_uint(5); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.fpe_lvl = (int)buff.read_uint(5); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.suit_lvl = (int)buff.read_uint(5); }
                    // gs_lvl, gs_exp, gs_achive and gs_lock are separate optional values of 16,
                    // 32, 5 and 5 bits.
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.gs_lvl = (int)buff.read_uint(16); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.gs_exp = (int)buff.read_uint(32); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.gs_achive = (int)buff.read_uint(5); }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.gs_lock = (int)buff.read_uint(5); }
                    // btatt
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        // The list is created before its 3-bit count is read, and the count has no
                        // bits-remaining check beyond the presence test. It allows up to 7
                        // entries, each a 7-bit id and a 10-bit lvl read with read_int.
                        tmp3.btatt = new List<Btatt>();
                        uint size3 = buff.read_uint(3);
                        for (uint i3 = 0; i3 < size3; ++i3)
                        {
                            Btatt pk = new Btatt();
                            pk.id = buff.read_int(7);
                            pk.lvl = buff.read_int(10);
                            tmp3.btatt.Add(pk);
                        }
                    }
                    // tmpbtatt
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        // tmpbtatt entries add a 3-bit idx ahead of id and lvl, making 20 bits
                        // each against btatt's 17.
                        tmp3.tmpbtatt = new List<Btatt>();
                        uint size3 = buff.read_uint(3);
                        for (uint i3 = 0; i3 < size3; ++i3)
                        {
                            Btatt pk = new Btatt();
                            pk.idx = buff.read_int(3);
                            pk.id = buff.read_int(7);
                            pk.lvl = buff.read_int(10);
                            tmp3.tmpbtatt.Add(pk);
                        }
                    }
                    if (buff.read_bits_available() > 1 && buff.read_bool()) { tmp3.t_lvl = buff.read_uint(5); }
                    // avatar_id and avatar_expire share one presence bit, 64 bits together.
                    if (buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        tmp3.avatar_id = buff.read_uint(32);
                        tmp3.avatar_expire = buff.read_uint(32);
                    }
                    // A piece is added once its groups are read, even when the stream ends partway
                    // through it.
                    equip.Add(tmp3);
                }
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                // The five training records, edu_equip through edu_wing, share one 37-bit layout
                // behind a presence bit, but each is built as its own type in its own field.
                edu_equip = new msg_edu_equip();
                edu_equip.id = buff.read_uint(12);
                edu_equip.line = buff.read_uint(12);
                edu_equip.line_lvl = buff.read_uint(12);
                edu_equip.is_active = buff.read_bool();
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                edu_weapon = new msg_edu_weapon();
                edu_weapon.id = buff.read_uint(12);
                edu_weapon.line = buff.read_uint(12);
                edu_weapon.line_lvl = buff.read_uint(12);
                edu_weapon.is_active = buff.read_bool();
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                edu_pet = new msg_edu_pet();
                edu_pet.id = buff.read_uint(12);
                edu_pet.line = buff.read_uint(12);
                edu_pet.line_lvl = buff.read_uint(12);
                edu_pet.is_active = buff.read_bool();
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                edu_baobao = new msg_edu_baobao();
                edu_baobao.id = buff.read_uint(12);
                edu_baobao.line = buff.read_uint(12);
                edu_baobao.line_lvl = buff.read_uint(12);
                edu_baobao.is_active = buff.read_bool();
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                edu_wing = new msg_edu_wing();
                edu_wing.id = buff.read_uint(12);
                edu_wing.line = buff.read_uint(12);
                edu_wing.line_lvl = buff.read_uint(12);
                edu_wing.is_active = buff.read_bool();
            }
            //n
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 8)
            {
                // The education count takes 8 bits, up to 255 entries. Each entry is 68 bits:
                // three 12-bit values and a 32-bit expire.
                uint size2 = buff.read_uint(8);
                education = new List<education>();
                for (uint i2 = 0; i2 < size2; ++i2)
                {
                    // global:: names the top-level type education, as distinct from the field of
                    // the same name.
                    global::education tmp3 = new global::education();
                    tmp3.id = buff.read_uint(12);
                    tmp3.line = buff.read_uint(12);
                    tmp3.line_lvl = buff.read_uint(12);
                    tmp3.expire = buff.read_uint(32);
                    education.Add(tmp3);
                }
            }
            // The eight equipment totals are 24 bits each. The four int totals keep -9999999 when
            // absent, and the four uint ones keep their current value.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { eqp_flvl_total_lvl = buff.read_uint(24); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { eqp_stone_total_lvl = buff.read_uint(24); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { eqp_talent_total_lvl = buff.read_uint(24); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { eqp_fh_total_lvl = buff.read_uint(24); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { eqp_grdlvl_total_lvl = (int)buff.read_uint(24); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { eqp_suit_total_lvl = (int)buff.read_uint(24); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { eqp_aw_total_lvl_id = (int)buff.read_uint(24); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { eqp_fpe_total_lvl_id = (int)buff.read_uint(24); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { hp = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { max_hp = buff.read_uint(32); }
            // str, agi, con and inte are 16 bits each, narrower than the 32-bit values around
            // them.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { str = buff.read_uint(16); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { agi = buff.read_uint(16); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { con = buff.read_uint(16); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { inte = buff.read_uint(16); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { atk = buff.read_uint(32); }
            // Paired values share one presence bit. atk_min/atk_max, def/def_add, mdef/mdef_add
            // and matk/matk_add each read 64 bits at once, first value first.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                atk_min = buff.read_uint(32);
                atk_max = buff.read_uint(32);
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                def = buff.read_uint(32);
                def_add = buff.read_uint(32);
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                mdef = buff.read_uint(32);
                mdef_add = buff.read_uint(32);
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                matk = buff.read_uint(32);
                matk_add = buff.read_uint(32);
            }
            // atk_rate and miss_rate are 16 bits, and every rate after them is 32 bits.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { atk_rate = buff.read_uint(16); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { miss_rate = buff.read_uint(16); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { exatk = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { mexatk = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { matk_rate = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { matk_rate_add = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { mmiss_rate = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { mmiss_rate_add = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { atk_mul = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { def_mul = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { mdef_mul = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { hp_mul = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { extra_add_all_atk_val = buff.read_uint(32); }
            // extra_sub_all_atk_val is read unsigned and cast to int, and it keeps -9999999 when
            // absent.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { extra_sub_all_atk_val = (int)buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { direct_add_all_atk = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { direct_sub_all_atk_bak = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { direct_sub_def = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { direct_sub_atker_atk = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { exper_add = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { exdmg = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { mexper_add = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { atk_add = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { matk_mul = buff.read_uint(32); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { mp = buff.read_uint(32); }
            //n
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                // nob_break's 4-bit count is read right after its presence bit with no further
                // bits check. Each entry is 8 + 20 + 4 = 32 bits, and the count allows up to 15
                // entries.
                uint size2 = buff.read_uint(4);
                nob_break = new List<msg_nob_break>();
                for (uint i2 = 0; i2 < size2; ++i2)
                {
                    msg_nob_break tmp3 = new msg_nob_break();
                    tmp3.lvl = buff.read_uint(8);
                    tmp3.exp = buff.read_uint(20);
                    tmp3.nobtp = buff.read_uint(4);
                    nob_break.Add(tmp3);
                }
            }
            // atk_min_mul and atk_max_mul are 16-bit values placed after nob_break, apart from
            // atk_min and atk_max.
            if (buff.read_bits_available() > 1 && buff.read_bool()) { atk_min_mul = buff.read_uint(16); }
            if (buff.read_bits_available() > 1 && buff.read_bool()) { atk_max_mul = buff.read_uint(16); }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                // wing_info and magic_info share a 168-bit layout: four 32-bit values, two 4-bit
                // values and a 32-bit lucky.
                wing_info = new msg_wing_info();
                wing_info.exp = buff.read_uint(32);
                wing_info.line = buff.read_uint(32);
                wing_info.line_lvl = buff.read_uint(32);
                wing_info.wear_id = buff.read_uint(32);
                wing_info.wear_flag = buff.read_uint(4);
                wing_info.auto = buff.read_uint(4);
                wing_info.lucky = buff.read_uint(32);
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                magic_info = new msg_wing_info();
                magic_info.exp = buff.read_uint(32);
                magic_info.line = buff.read_uint(32);
                magic_info.line_lvl = buff.read_uint(32);
                magic_info.wear_id = buff.read_uint(32);
                magic_info.wear_flag = buff.read_uint(4);
                magic_info.auto = buff.read_uint(4);
                magic_info.lucky = buff.read_uint(32);
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                // guard_info's layout has no wear_id or wear_flag: 32 × 3 + 4 + 32 = 132 bits, so
                // it cannot be read with the 168-bit layout above.
                guard_info = new msg_wing_info();
                guard_info.exp = buff.read_uint(32);
                guard_info.line = buff.read_uint(32);
                guard_info.line_lvl = buff.read_uint(32);
                guard_info.auto = buff.read_uint(4);
                guard_info.lucky = buff.read_uint(32);
            }

            // Returns this same object, now filled. readbyte never resets fields, so values not
            // found in the stream keep what they held before the call.
            return this;
        }
    }
}
