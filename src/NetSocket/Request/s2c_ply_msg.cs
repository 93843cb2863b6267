/*
 * Decodes and encodes one server-to-client message numbered 50255 whose body is a bit stream: an
 * 8-bit tp picks a layout and, for most tp values, a 2-, 3- or 4-bit subtp picks a sub-layout
 * within it. readbyte fills only the fields its branch names, so one instance acts as a union of
 * many unrelated replies and keeps whatever earlier reads or initializers left elsewhere,
 * including the -9999999 start values of its ints. writebyte rebuilds a subset of the same layouts
 * bit for bit, writing fixed presence bits for optional parts, and hands the bits to
 * msg_bits.pack_rpc; the static helpers emit the repeated pieces of the tp 79 layout. Reader and
 * writer must agree on field order and bit width in every branch they share, so a change to one
 * needs the same change to the other.
 */
using System.Collections.Generic;
using NetSocket;
using NetSocket.Request;
using Cross;
namespace NetSocket.Request
{
    /// <summary>
    /// The portal number here equals t_msg_type, which the constructor copies into msg_type_, so
    /// the attribute and the instance report the same 50255.
    /// </summary>
    [MessagePortalAttribute(50255)]
    public class s2c_ply_msg : Protocol_base
    {
        /// <summary>
        /// The constructor assigns this to msg_type_; the BitsArray that writebyte builds starts
        /// with tp, not with this number.
        /// </summary>
        public const ushort t_msg_type = 50255;
        /// <summary>
        /// Chooses the layout in both directions. readbyte takes it from 8 bits when at least 8
        /// remain after base.readbyte, so it spans 0 to 255; with fewer bits it keeps its prior
        /// value, which is 0 on a new object, and since no case handles 0 nothing else is read.
        /// Example: a body with only 5 bits left after the base part leaves tp at 0 and the switch
        /// reads nothing.
        /// </summary>
        public uint tp;
        /// <summary>
        /// Filled by several branches, always in 24 bits (up to 16777215): tp 10 subtp 1, tp 14
        /// subtp 6, tp 26, tp 29 subtps 6 and 7, tp 58 and tp 59; the rows of tp 47 and 77 and the
        /// entries of k_boss carry their own cid instead.
        /// </summary>
        public uint cid;
        /// <summary>
        /// 12 bits (up to 4095) when tp 26 fills it and 32 bits when tp 91, 92 or 93 does;
        /// writebyte uses the same width in each of those branches.
        /// </summary>
        public uint line;
        public uint mpid;
        public uint x;
        public uint y;
        /// <summary>
        /// Read in 12 bits (0 to 4095) by tp 29 subtps 1 and 2, tp 33 subtp 1, tp 38 subtp 1 and tp
        /// 44; writebyte writes it in 12 bits for tp 38 subtp 1 and tp 44. The msg_level_info
        /// entries of tp 63 carry their own 32-bit ltpid.
        /// </summary>
        public uint ltpid;
        public uint att_pt;
        public uint strpt;
        public uint conpt;
        public uint intept;
        public uint agipt;
        public uint wispt;
        /// <summary>
        /// Set from a single unguarded bit by tp 29 subtp 9.
        /// </summary>
        public bool need_marry_trans;
        public succC succ;
        public bool fail;
        public uint resetlvl_cnt;
        public uint act_v;
        public uint buy_act_v;
        public uint today_cnt;
        /// <summary>
        /// Its width depends on tp: 2 bits for tp 10 and 63, 3 bits for tp 43, 44, 48, 57, 64, 72
        /// and 76, and 4 bits for the others that carry one. Example: subtp 9 fits the 4-bit field
        /// of tp 79 but could not be sent under tp 57, whose 3 bits stop at 7.
        /// </summary>
        public uint subtp;
        public uint lasttm;
        public string lastip;
        public string currip;
        public bool locked;
        public bool gotawd;
        public uint safetm;
        public string safeips;
        public string safeph;
        /// <summary>
        /// The rank from tp 10, 8 bits (0 to 255), read behind its own presence bit; writebyte
        /// sends it with that bit set.
        /// </summary>
        public uint noblv;
        /// <summary>
        /// 32-bit points from tp 10, behind their own presence bit.
        /// </summary>
        public uint nobpt;
        /// <summary>
        /// Set together with cid only when tp 10 carries its optional 2-bit subtp and that subtp is
        /// 1.
        /// </summary>
        public bool nobshow;
        public uint merge_ids;
        public uint resetlvl;
        /// <summary>
        /// 14 bits (0 to 16383) from tp 29 subtp 2.
        /// </summary>
        public uint pt;
        /// <summary>
        /// 32 bits; tp 13 subtps 1 and 10 read it unsigned, while subtps 2 and 8 read it signed
        /// behind a presence bit and cast it, so a negative value lands as a large uint in the
        /// default unchecked context.
        /// </summary>
        public uint start_time;
        public uint month_yb;
        public uint retcnt;
        public uint addret_isget;
        public uint oltime;
        public uint day_oltime;
        /// <summary>
        /// Signed 32 bits; tp 13 reads it with read_int behind a presence bit, while tp 89 subtp 2
        /// casts 32 unsigned bits to int, which in the default unchecked context turns values above
        /// 2147483647 negative.
        /// </summary>
        public int yb;
        /// <summary>
        /// Signed; tp 13 subtps 3, 6 and 9 read it with read_int behind a presence bit, and
        /// writebyte's tp 13 subtp 6 sends it the same way with the bit set.
        /// </summary>
        public int bndyb;
        /// <summary>
        /// 32 bits; tp 13 subtp 4 reads it plainly and subtp 5 reads it signed behind a presence
        /// bit.
        /// </summary>
        public uint uplvl_invest_yb;
        /// <summary>
        /// Made anew by tp 13 subtp 4 when 8 bits remain for its count, so it holds up to 255
        /// entries, each an optional 16-bit id, a 16-bit level, an optional 5-bit carrlvl and a
        /// 32-bit bndyb.
        /// </summary>
        public List<msg_retbndyb> retbndyb;
        /// <summary>
        /// Same entry layout as retbndyb, read after it in tp 13 subtp 4 and behind a presence bit
        /// in subtp 5; writebyte's subtp 4 sends this list after a zero-length retbndyb.
        /// </summary>
        public List<msg_noretbndyb> noretbndyb;
        /// <summary>
        /// Signed 16 bits from tp 13 subtp 6, behind a presence bit.
        /// </summary>
        public int level;
        /// <summary>
        /// Filled by tp 13 subtp 7 with up to 31 entries from its 5-bit count.
        /// </summary>
        public List<msg_invest_logs> logs;
        /// <summary>
        /// 3 bits (0 to 7) from tp 13 subtp 9, behind a presence bit.
        /// </summary>
        public uint retday;
        /// <summary>
        /// tp 13 subtp 10 fills it with up to 7 values (3-bit count) of 3 bits each; writebyte's
        /// subtp 10 sends a zero count, so a reader of that body ends with an empty list.
        /// </summary>
        public List<uint> retget;
        public uint qual;
        public List<crateC> crate;
        public bool ride;
        public string name;
        public uint cdol_tm;
        public uint clid;
        public string clan_name;
        public List<dayolawadC> dayolawad;
        /// <summary>
        /// Width depends on the branch: 16 bits in tp 13 subtp 6, 12 in tp 26, 32 in tp 57 subtp 3
        /// and tp 89 subtps 2 and 5, 8 in tp 72. Example: 5000 fits tp 13's 16 bits but not tp 26's
        /// 12, whose largest value is 4095.
        /// </summary>
        public uint id;
        public uint awd;
        public uint awadsid;
        public uint awadid;
        /// <summary>
        /// Created by tp 19 from a 16-bit tpid, 32-bit id, 8-bit cnt, a bind bit and up to 7 pkgs
        /// entries.
        /// </summary>
        public PackUpItemInfo itm;
        public uint sid;
        /// <summary>
        /// Replaced by tp 26 subtp 1 with up to 255 entries (8-bit count) of id, line and line_lvl
        /// in 12 bits each plus a 32-bit expire; writebyte's tp 26 subtp 1 uses the same widths.
        /// </summary>
        public List<education> education;
        public uint line_lvl;
        /// <summary>
        /// 32 bits from tp 91 to 93 subtp 2, read after that subtp's optional block whether or not
        /// the block was present.
        /// </summary>
        public uint lucky;
        /// <summary>
        /// 32 bits from tp 26 subtp 2, behind a presence bit.
        /// </summary>
        public uint expire;
        /// <summary>
        /// 8 bits (0 to 255) from tp 26 subtp 2, behind a presence bit.
        /// </summary>
        public uint losecnt;
        /// <summary>
        /// One bit from tp 26 subtps 3, 4, 6, 7, 8 and 9.
        /// </summary>
        public bool is_active;
        /// <summary>
        /// Replaced by tp 26 subtp 5 with up to 255 entries in the same field widths as education.
        /// </summary>
        public List<del_education> del_education;
        public uint can_ex_cnt;
        public uint have_ex_cnt;
        public uint buy_ex_cnt;
        /// <summary>
        /// 12 bits from tp 28 subtp 1.
        /// </summary>
        public uint worldlvl;
        /// <summary>
        /// 14 bits (0 to 16383) from tp 28 subtps 2 and 5 and tp 33 subtp 1; writebyte's tp 28
        /// subtp 5 uses the same width.
        /// </summary>
        public uint level_iid;
        /// <summary>
        /// One monster behind a presence bit in tp 28 subtps 2 and 5; subtp 2 fills respawn_tm and
        /// subtp 5 fills hp_per, leaving the other member unset by that read.
        /// </summary>
        public monC mon;
        /// <summary>
        /// Like mon but a list behind a presence bit and an 8-bit count (up to 255); writebyte's tp
        /// 28 subtp 5 reads mons.Count with no null fallback, so it must hold a list there.
        /// </summary>
        public List<monC> mons;
        /// <summary>
        /// 12 bits from tp 28 subtps 3 and 4.
        /// </summary>
        public uint level_plys_cnt;
        public uint level_mons_cnt;
        /// <summary>
        /// Filled by tp 28 subtp 6 with up to 255 entries; writebyte's subtp 6 branch needs it
        /// non-null.
        /// </summary>
        public List<km> awdact_killmon;
        /// <summary>
        /// Keyed by each entry's tpid, so when a tpid repeats in the stream the later entry
        /// replaces the earlier one and Count can be below the count read. The first of tp 28 subtp
        /// 7's four optional dictionaries.
        /// </summary>
        public Dictionary<uint, sell> bndsell;
        /// <summary>
        /// The second of tp 28 subtp 7's optional dictionaries, same form as bndsell.
        /// </summary>
        public Dictionary<uint, sell> sell;
        /// <summary>
        /// The third of tp 28 subtp 7's dictionaries; the bare tp 28 branch of writebyte sends only
        /// this one, and a null value there sends a cleared presence bit.
        /// </summary>
        public Dictionary<uint, sell> clan;
        /// <summary>
        /// The fourth of tp 28 subtp 7's dictionaries, same form as bndsell.
        /// </summary>
        public Dictionary<uint, sell> hsell;
        /// <summary>
        /// Read last in tp 28 subtp 7 behind a presence bit: a 4-bit mk_type, 16-bit tpid and
        /// 10-bit left_cnt, into a fresh object.
        /// </summary>
        public market_data market_data;
        /// <summary>
        /// tp 28 subtp 8, up to 255 values of 16 bits.
        /// </summary>
        public List<uint> mis_tar;
        /// <summary>
        /// 10 bits (0 to 1023) from tp 29 subtp 1.
        /// </summary>
        public uint collect_cnt;
        /// <summary>
        /// 6 bits (0 to 63), filled with idx by tp 29 subtp 3 and tp 30 subtps 2 and 3; tp 30 subtp
        /// 3 reads idx before chapter.
        /// </summary>
        public uint chapter;
        /// <summary>
        /// 6 bits in tp 29 and tp 30, but 4 bits (0 to 15) in tp 79 subtp 7, where writebyte also
        /// uses 4.
        /// </summary>
        public uint idx;
        public bool is_enter;
        public uint maxidx;
        /// <summary>
        /// 6 bits (0 to 63) from tp 29 subtp 4 and from every tp 30 subtp from 1 to 3.
        /// </summary>
        public uint reset_cnt;
        public uint can_buy_reset_cnt;
        /// <summary>
        /// 2 bits each, together with shield_hp_item, from tp 29 subtp 5.
        /// </summary>
        public uint shield_matk_skill;
        public uint shield_hp_item;
        /// <summary>
        /// 16 bits from tp 29 subtp 6, read right after the 24-bit cid.
        /// </summary>
        public uint add_gen_cd;
        /// <summary>
        /// 4 bits (0 to 15) from tp 34 subtp 2.
        /// </summary>
        public uint error;
        /// <summary>
        /// 10 bits (0 to 1023) inside the optional error block of tp 29 subtp 7.
        /// </summary>
        public uint can_trade_cnt;
        /// <summary>
        /// Filled by tp 29 subtp 7 and tp 33 subtp 3 behind a presence bit, with a 10-bit count (up
        /// to 1023) of 16-bit tpid and 10-bit can_trade_cnt pairs.
        /// </summary>
        public List<trade_to_cnt_data> self_trade_to_other_cnt_data;
        public List<trade_to_cnt_data> other_trade_to_self_cnt_data;
        /// <summary>
        /// tp 29 subtp 8 reads these four bools each behind its own presence bit, so an absent one
        /// keeps its earlier value instead of turning false.
        /// </summary>
        public bool is_reset_dmis;
        public bool is_reset_rmis;
        public bool is_reset_signday;
        public bool is_reset_level;
        /// <summary>
        /// tp 29 subtp 8, up to 31 entries from a 5-bit count.
        /// </summary>
        public List<msg_lvlshare> lvlshare;
        /// <summary>
        /// tp 29 subtp 8, up to 255 entries from an 8-bit count, each with several optional parts.
        /// </summary>
        public List<misacept> misacept;
        /// <summary>
        /// 32 bits from tp 30 subtp 3 and tp 38 subtp 1; writebyte sends it in 32 bits in both.
        /// </summary>
        public uint gold;
        /// <summary>
        /// tp 30 subtp 3 and tp 38 subtp 1, 16-bit ids with a 10-bit count; writebyte sends a zero
        /// count in both, so readers of those bodies get an empty list.
        /// </summary>
        public List<msg_eqp> eqp;
        /// <summary>
        /// 8 bits from tp 31 subtp 1, followed by the 32-bit pet_breeder_pt and the award list.
        /// </summary>
        public uint pet_breeder_lvl;
        public uint pet_breeder_pt;
        public List<msg_pet_breeder_awd> pet_breeder_awd;
        /// <summary>
        /// tp 32 reads can_unlock, the signed 10-bit unlock_idx and the 32-bit unlock_tm together;
        /// subtp 2 puts all three behind one presence bit.
        /// </summary>
        public bool can_unlock;
        public int unlock_idx;
        public uint unlock_tm;
        /// <summary>
        /// tp 33 subtp 1 reads these 32-bit times around ltpid, level_iid and diff_lvl.
        /// </summary>
        public uint lvl_fin_tm;
        public uint diff_lvl;
        public uint join_tm;
        /// <summary>
        /// Keyed by monid, so a repeated monid in tp 33 subtp 2 keeps the last killer read;
        /// writebyte enumerates its values in the dictionary's order.
        /// </summary>
        public Dictionary<uint, msg_k_boss> k_boss;
        public uint mult_day;
        public uint cur_day;
        /// <summary>
        /// 12 bits from tp 34 subtps 1 and 2.
        /// </summary>
        public uint frm_iid;
        /// <summary>
        /// Made fresh by tp 34 subtp 1 with a 14-bit cross_id, 32-bit tm and 14-bit to_x and to_y.
        /// </summary>
        public cross cross;
        /// <summary>
        /// tp 35 subtp 1 reads this and kick_tm in 32 bits, each behind its own presence bit.
        /// </summary>
        public uint check_tm;
        public uint kick_tm;
        public uint status;
        /// <summary>
        /// 6 bits (0 to 63) from tp 38 subtp 1.
        /// </summary>
        public uint fin_cnt;
        /// <summary>
        /// 6 bits from tp 38 subtp 1, read together with cntleft behind one presence bit.
        /// </summary>
        public uint buy_cnt;
        public uint cntleft;
        /// <summary>
        /// 16 bits from tp 39 subtp 1, after tpid.
        /// </summary>
        public uint limit_price;
        public List<uint> tgpgrows;
        public bool newfetch;
        public bool dfetch;
        public bool wfetch;
        /// <summary>
        /// tp 43 fields: cur_gate is 3 bits in subtp 1 and 4 bits in subtp 2, cur_step and
        /// mov_to_step 10 bits, next_throw_tm 32, bndyb_buy_cnt 4 and richman_leftcnt 8.
        /// </summary>
        public uint cur_gate;
        public uint cur_step;
        public uint mov_to_step;
        public uint next_throw_tm;
        public uint bndyb_buy_cnt;
        public uint richman_leftcnt;
        /// <summary>
        /// tp 43 subtp 1 (8-bit count) and subtp 7 (3-bit count) replace this list.
        /// </summary>
        public List<msg_richmanlog> richmanlog;
        /// <summary>
        /// tp 40, up to 31 days from a 5-bit count.
        /// </summary>
        public List<msg_data_lst> data_lst;
        /// <summary>
        /// tp 41 reads this in 5 bits and cost_tp in 3, with no subtp.
        /// </summary>
        public uint exp_tp;
        public uint cost_tp;
        /// <summary>
        /// 14 bits from tp 44 subtp 1; add_time_s follows ltpid in 32 bits.
        /// </summary>
        public uint llid;
        public uint add_time_s;
        /// <summary>
        /// 16 bits in tp 29 subtp 7 and tp 39 subtp 1; writebyte writes it in 16 bits for tp 39.
        /// </summary>
        public uint tpid;
        /// <summary>
        /// Filled by tp 30 subtp 3 and tp 38 subtps 1 and 3, each entry a 16-bit id and 12-bit cnt;
        /// writebyte sends it through WriteItems in that same form.
        /// </summary>
        public List<msg_itm> itms;
        /// <summary>
        /// tp 47 rows, up to 31 from a 5-bit count.
        /// </summary>
        public List<msg_ply_fun_list> ply_fun_list;
        /// <summary>
        /// Read unguarded after the row list in tp 47 and 77; writebyte's tp 47 branch sends 0
        /// here.
        /// </summary>
        public uint self_dmg;
        /// <summary>
        /// Assigned from a bool through Cross.Variant's conversion in tp 47 and 77; writebyte's tp
        /// 47 branch reads its _bool, so it must be set there.
        /// </summary>
        public Cross.Variant result;
        /// <summary>
        /// tp 47's last optional bool, behind its own presence bit.
        /// </summary>
        public bool bslvl;
        /// <summary>
        /// tp 48 subtp 1 reads pos in 7 bits, tcnt in 8 and cnt in 3.
        /// </summary>
        public uint pos;
        public uint tcnt;
        public uint cnt;
        /// <summary>
        /// Filled from a bool behind a presence bit in tp 48 subtp 1.
        /// </summary>
        public Cross.Variant lvl_up;
        /// <summary>
        /// tp 48 subtp 1's optional awards, up to 7 values of 8 bits; subtp 2 fills chessawd
        /// instead.
        /// </summary>
        public List<uint> chess_awds;
        /// <summary>
        /// 3 bits (0 to 7) from tp 48 subtp 2.
        /// </summary>
        public uint step;
        public List<uint> chessawd;
        /// <summary>
        /// 3 bits (0 to 7) from tp 48 subtp 3.
        /// </summary>
        public uint add_chess_cnt;
        /// <summary>
        /// tp 57 subtp 1's first round and, in sec_answer_list, its second, each up to 31 entries.
        /// </summary>
        public List<msg_answer_list> answer_list;
        public List<msg_answer_list> sec_answer_list;
        /// <summary>
        /// Signed: tp 57 subtp 1 reads it with read_int, subtp 2 casts 32 unsigned bits to int.
        /// </summary>
        public int start_tm;
        /// <summary>
        /// 3 bits (0 to 7) from tp 57 subtp 1.
        /// </summary>
        public uint awd_flag;
        /// <summary>
        /// 2 bits (0 to 3) from tp 57 subtp 3.
        /// </summary>
        public uint answertype;
        /// <summary>
        /// Width depends on the branch: 3 bits in tp 57, 4 bits in tp 79 subtps 4, 5, 7 and 9, 6
        /// bits in tp 89 subtps 2 and 5.
        /// </summary>
        public uint flag;
        /// <summary>
        /// One bit after id in tp 72 subtp 1.
        /// </summary>
        public bool isgot;
        /// <summary>
        /// tp 72 subtps 1 and 3, up to 63 questions from a 6-bit count.
        /// </summary>
        public List<msg_ques> ques;
        /// <summary>
        /// tp 72 subtp 1's award items, up to 7 from a 3-bit count.
        /// </summary>
        public List<msg_itm> ques_itm;
        /// <summary>
        /// tp 45 fills this and iron_shield, each made fresh when its presence bit is set.
        /// </summary>
        public msg_pro_shield pro_shield;
        public msg_pro_shield iron_shield;
        /// <summary>
        /// tp 77's rows, read in the same layout tp 47 uses for ply_fun_list.
        /// </summary>
        public List<msg_ply_fun_list> list;
        /// <summary>
        /// tp 14 reads the robot flags in 2 bits each (0 to 3): this, offline_robot_buyhp,
        /// offline_robot_respawn and offline_robot_sale.
        /// </summary>
        public uint is_offline_robot;
        public uint offline_robot_buyhp;
        /// <summary>
        /// tp 14 subtps 1 and 4, up to 255 values of 8 bits.
        /// </summary>
        public List<uint> offline_robot_pick_qual;
        public uint offline_robot_respawn;
        public uint offline_robot_sale;
        /// <summary>
        /// Made fresh by tp 14 subtp 1; writebyte's tp 14 subtp 1 reads its members with no null
        /// check, so it must be set there.
        /// </summary>
        public msg_offline_robot_start_data offline_robot_start_data;
        /// <summary>
        /// tp 14 subtp 1's three optional lists, each up to 1023 entries; only this one carries
        /// cnt.
        /// </summary>
        public List<BaseItemInfo> offline_robot_items;
        public List<BaseItemInfo> offline_robot_ncitems;
        public List<BaseItemInfo> offline_robot_eqpitems;
        /// <summary>
        /// tp 76 subtp 1, up to 63 entries of 16-bit mid and 32-bit cd.
        /// </summary>
        public List<msg_selfboss> selfboss;
        /// <summary>
        /// Made fresh by tp 76 subtp 2 for a single boss.
        /// </summary>
        public msg_selfboss selfboss_data;
        /// <summary>
        /// tp 63 subtp 1, up to 31 entries of three 32-bit values.
        /// </summary>
        public List<msg_level_info> level_info;
        /// <summary>
        /// tp 78 fills these lists by subtp: 1 app_act_data, 2 hf_act_data, 3 doubleexp, 4 dropitm,
        /// 5 add_probability, 6 app_chargeback_data, 7 app_cloak_evo, 8 app_special.
        /// </summary>
        public List<msg_app_act> app_act_data;
        public List<msg_app_act> hf_act_data;
        public List<msg_app_act> doubleexp;
        public List<msg_app_act> dropitm;
        public List<msg_app_act> add_probability;
        public List<msg_app_act> app_chargeback_data;
        public List<msg_app_act> app_cloak_evo;
        public List<msg_app_act> app_special;
        /// <summary>
        /// tp 105 reads the level in 16 bits (0 to 65535) and marry_tree_exp in 32 for subtps 1 to
        /// 3.
        /// </summary>
        public uint marry_tree_lvl;
        public uint marry_tree_exp;
        /// <summary>
        /// tp 64 subtps 1 and 3, up to 15 entries from a 4-bit count.
        /// </summary>
        public List<msg_nob_break> nob_break;
        /// <summary>
        /// 4 bits from tp 64 subtp 2.
        /// </summary>
        public uint nobtp;
        /// <summary>
        /// tp 89 subtp 1's long entries; recharge_infos holds subtp 3's short ones.
        /// </summary>
        public List<msg_recharge_info> recharge_info;
        public List<msg_recharge_info> recharge_infos;
        /// <summary>
        /// tp 89 subtp 3's optional trailing list, up to 15 entries.
        /// </summary>
        public List<msg_recharge_continuity> recharge_continuity;
        /// <summary>
        /// 32 bits each from tp 89 subtp 2.
        /// </summary>
        public uint begin;
        public uint end;
        /// <summary>
        /// tp 90 subtps 1, 2 and 3 fill these three in turn.
        /// </summary>
        public msg_php_awd php_awd;
        public msg_php_shopping_act shopping_act;
        public List<msg_php_landing_act> landing_act;
        /// <summary>
        /// tp 26 subtp 10; it is replaced by an empty list before its presence bit is read.
        /// </summary>
        public List<msg_edu_evo> edu_evo;
        /// <summary>
        /// tp 91 to 93 subtp 3: wear_id in 32 bits, wear_flag in 4.
        /// </summary>
        public uint wear_id;
        public uint wear_flag;
        /// <summary>
        /// 12 bits (0 to 4095) from tp 91 to 93 subtp 3.
        /// </summary>
        public uint iid;
        /// <summary>
        /// 4 bits from tp 26 subtp 11 and tp 91 to 93 subtp 4.
        /// </summary>
        public uint auto;
        /// <summary>
        /// 32 bits, first field of tp 79 subtp 1.
        /// </summary>
        public uint clregtm;
        /// <summary>
        /// tp 79 subtp 1's first optional goal, read before modelid; writebyte passes it to
        /// WriteGoal, which needs it non-null.
        /// </summary>
        public msg_ugoal ugoal;
        /// <summary>
        /// 32 bits, read unguarded after ugoal in tp 79 subtp 1.
        /// </summary>
        public uint modelid;
        /// <summary>
        /// 32 bits in tp 79 subtp 1 but 12 bits (0 to 4095) in subtps 4, 6 and 7, where writebyte
        /// uses the same widths.
        /// </summary>
        public uint opregtm;
        /// <summary>
        /// tp 79 subtp 1's day list, up to 32767 entries from a 15-bit count.
        /// </summary>
        public List<msg_loginawd> loginawd;
        /// <summary>
        /// tp 79 subtp 1's closing optional goal, same layout as ugoal.
        /// </summary>
        public msg_ugoal goal;
        /// <summary>
        /// tp 79 subtp 2 fills this and seven_loginawd_goal, each behind its own presence bit.
        /// </summary>
        public msg_seven_loginawd seven_loginawd;
        public msg_seven_loginawd_goal seven_loginawd_goal;
        /// <summary>
        /// 4 bits from tp 79 subtp 4.
        /// </summary>
        public uint lstp;
        /// <summary>
        /// 12 bits from tp 79 subtp 6, with buycnt also in 12.
        /// </summary>
        public uint gear_idx;
        public uint buycnt;
        /// <summary>
        /// String from tp 79 subtp 5.
        /// </summary>
        public string ltarid;
        /// <summary>
        /// tp 79 subtp 8, up to 32767 entries.
        /// </summary>
        public List<msg_seven_monInfo> send;
        /// <summary>
        /// 32 bits from tp 79 subtp 9.
        /// </summary>
        public uint equal;
        /// <summary>
        /// 5 bits (0 to 31) from tp 13 subtp 6, behind a presence bit.
        /// </summary>
        public uint carrlvl;
        /// <summary>
        /// tp 108 fills first_recharge_infos and tp 109 fills yb_change_items, each from a 10-bit
        /// count.
        /// </summary>
        public List<first_recharge> first_recharge_infos;
        public List<yb_change_item> yb_change_items;
        /// <summary>
        /// tp 110 fills it in two optional parts.
        /// </summary>
        public msg_vow_ceremony_gift ceremony_gift;
        /// <summary>
        /// Each of these ints starts at -9999999 and keeps it until a branch of readbyte assigns
        /// it, so comparing with -9999999 shows whether a read filled the field; writebyte's tp 91
        /// to 93 subtp 2 branch does that for exp.
        /// </summary>
        public int res = -9999999;
        public int exp = -9999999;
        public int lvl = -9999999;
        /// <summary>
        /// Signed 16 bits from the optional error block of tp 29 subtp 7.
        /// </summary>
        public int trade_error = -9999999;
        public int num = -9999999;
        /// <summary>
        /// 32 unsigned bits cast to int, behind a presence bit, in tp 47 and 77.
        /// </summary>
        public int self_cid = -9999999;
        /// <summary>
        /// tp 33 subtp 6 sets these three counts from 16 bits each, so after that read they lie
        /// between 0 and 65535.
        /// </summary>
        public int daily_arena_win_cnt = -9999999;
        public int daily_enter_arena_cnt = -9999999;
        public int daily_arena_max_cwin = -9999999;
        /// <summary>
        /// Signed 32 bits from tp 14 subtps 1 and 6; writebyte's tp 14 subtp 1 writes it with
        /// write_int.
        /// </summary>
        public int offline_time = -9999999;
        /// <summary>
        /// 16 bits cast to int, behind a presence bit, in tp 14 subtp 6.
        /// </summary>
        public int offline_robot_iid = -9999999;
        /// <summary>
        /// 32 bits read only when tp 91 to 93 subtp 5 has res equal to 1.
        /// </summary>
        public int need_yb = -9999999;

        /// <summary>
        /// Sets msg_type_ to 50255 so a new instance carries the same type code as the attribute;
        /// no other field is touched, so the ints keep their -9999999 initializers and reference
        /// fields start null.
        /// </summary>
        public s2c_ply_msg()
        {
            msg_type_ = t_msg_type;
        }

        /// <summary>
        /// The server's side, in readbyte's form: tp, and after it the offline robot (14, subtp 1), the new name (17) and the pet breeder's level,
        /// points and awards (31, subtp 1), the Taiji board (48: subtp 1 its state, 2 a roll, 3 the rolls added), the dice board (43, subtps 1-6), the quiz (57), the nobility (10) and its limit break (64), the shields (45), the educations (26: subtp 1 the list, 2 a raise), the wing, magic weapon and guard (91, 92, 93: subtp 1 a raise, 2 a grade-up's try, 3 a look worn, 4 the ingots toggle, 5 too few ingots), the solo bosses (76, subtp 1), the operator-run activities' windows (78, by subtp), the day's arena counts (33, subtp 6), the missed activities (40) and one got back (41), the investments (13: subtp 1 the month's, 4 the level fund's with its levels not yet returned, 5 a refused investment, 10 the week's, none of them bought), the survey's end (72, subtp 4), a solo level's sweep (38, subtp 1), the charge-back's rebates (89, subtp 1) and the role's recharges (89, subtp 3), a
        /// clan's invitation (58: who, of which clan) and its acceptance (59: who), the couple's tree (105: its level and points).
        /// </summary>
        /// <summary>
        /// The items (itms) as the readers take them: a count, then each item's id and count.
        /// </summary>
        void WriteItems(BitsArray ba)
        {
            // Writes itms with a 10-bit count (up to 1023 entries), each as a 16-bit id and a
            // 12-bit cnt (up to 4095), the widths tp 30 subtp 3 and tp 38 read back; unlike the
            // branches that fall back with ??, itms must be non-null here.
            ba.write_uint((uint)itms.Count, 10);
            foreach (msg_itm i in itms)
            {
                ba.write_uint(i.id, 16);
                ba.write_uint(i.cnt, 12);
            }
        }

        /// <summary>
        /// Builds the body for the current tp and subtp from the fields, taking the first branch
        /// whose condition matches; a tp with no matching branch gives a body of tp alone. Branch
        /// order matters where conditions overlap: tp 28 subtps 5 and 6 are tested before the bare
        /// tp 28 branch, which then takes every other tp 28 subtp.
        /// </summary>
        public override byte[] writebyte()
        {
            // The base writer runs first, but its return value is dropped; the returned bytes come
            // from ba alone.
            base.writebyte();
            BitsArray ba = new BitsArray();
            // tp leads in 8 bits, so only 0 to 255 fit; readbyte expects exactly this 8-bit lead.
            ba.write_uint(tp, 8);
            if (tp == 17)
            {
                // tp 17 has no subtp: the string follows tp directly, as case 17 reads it.
                ba.write_str(name);
            }
            else if (tp == 58)
            {
                // cid in 24 bits (up to 16777215) and clid in 20 bits (up to 1048575), each
                // followed by its string, the order case 58 reads.
                ba.write_uint(cid, 24);
                ba.write_str(name);
                ba.write_uint(clid, 20);
                ba.write_str(clan_name);
            }
            else if (tp == 59)
            {
                // tp 59 carries the 24-bit cid alone.
                ba.write_uint(cid, 24);
            }
            else if (tp == 76 && subtp == 1)
            {
                // subtp in 3 bits here, matching case 76, rather than the 4 bits most branches
                // use.
                ba.write_uint(subtp, 3);
                // A null selfboss is written as a zero count.
                List<msg_selfboss> bosses = selfboss ?? new List<msg_selfboss>();
                // 6-bit count, so at most 63 bosses fit; each is a 16-bit mid and a 32-bit cd.
                ba.write_uint((uint)bosses.Count, 6);
                foreach (msg_selfboss b in bosses)
                {
                    ba.write_uint(b.mid, 16);
                    ba.write_uint(b.cd, 32);
                }
            }
            else if (tp == 78)
            {
                // tp 78's subtp picks which list to send, and the reader fills the list of the
                // same number.
                ba.write_uint(subtp, 4);
                // Subtps 1 to 5, 7 and 8 pick their own lists, and any other subtp, 6 included,
                // falls to app_chargeback_data, the list case 78 fills for subtp 6; a null pick
                // becomes an empty list.
                List<msg_app_act> acts = (subtp == 1 ? app_act_data : subtp == 2 ? hf_act_data : subtp == 3 ? doubleexp : subtp == 4 ? dropitm
                    : subtp == 5 ? add_probability : subtp == 7 ? app_cloak_evo : subtp == 8 ? app_special : app_chargeback_data) ?? new List<msg_app_act>();
                // 5-bit count, so at most 31 windows fit; each window is an 8-bit id and two
                // 32-bit times.
                ba.write_uint((uint)acts.Count, 5);
                foreach (msg_app_act a in acts)
                {
                    ba.write_uint(a.id, 8);
                    ba.write_uint(a.starttm, 32);
                    ba.write_uint(a.endtm, 32);
                }
            }
            else if (tp == 31)
            {
                // tp 31 writes its subtp whatever its value, but only subtp 1 adds a body.
                ba.write_uint(subtp, 4);
                if (subtp == 1)
                {
                    // Level in 8 bits (0 to 255) and points in 32, then the award list with a
                    // 6-bit count (up to 63 entries).
                    ba.write_uint(pet_breeder_lvl, 8);
                    ba.write_uint(pet_breeder_pt, 32);
                    // A null pet_breeder_awd becomes a zero count.
                    List<msg_pet_breeder_awd> awd = pet_breeder_awd ?? new List<msg_pet_breeder_awd>();
                    ba.write_uint((uint)awd.Count, 6);
                    foreach (msg_pet_breeder_awd a in awd)
                    {
                        // Each award is a 6-bit level (0 to 63) and a 2-bit awd (0 to 3).
                        ba.write_uint(a.level, 6);
                        ba.write_uint(a.awd, 2);
                    }
                }
            }
            else if (tp == 14 && subtp == 1)
            {
                // The offline robot's settings and start data, with no item lists.
                ba.write_uint(subtp, 4);
                // Signed 32 bits, read back with read_int.
                ba.write_int(offline_time, 32);
                // Two-bit settings (0 to 3) in the order case 14 subtp 1 reads them: robot flag
                // and buyhp, then the quality list, then respawn and sale.
                ba.write_uint(is_offline_robot, 2);
                ba.write_uint(offline_robot_buyhp, 2);
                // A null offline_robot_pick_qual becomes a zero count; the list takes an 8-bit
                // count and 8-bit values.
                List<uint> qual = offline_robot_pick_qual ?? new List<uint>();
                ba.write_uint((uint)qual.Count, 8);
                foreach (uint q in qual)
                    ba.write_uint(q, 8);
                ba.write_uint(offline_robot_respawn, 2);
                ba.write_uint(offline_robot_sale, 2);
                // offline_robot_start_data must be set: its time, 10-bit lvl (0 to 1023) and
                // 32-bit exp are written with no null check.
                ba.write_uint(offline_robot_start_data.time, 32);
                ba.write_uint(offline_robot_start_data.lvl, 10);
                ba.write_uint(offline_robot_start_data.exp, 32);
                // Four cleared presence bits, so the reader skips expex and the three item lists,
                // which keep their earlier values.
                ba.write_bool(false);
                ba.write_bool(false);
                ba.write_bool(false);
                ba.write_bool(false);
            }
            else if (tp == 28 && subtp == 5)
            {
                // Subtp 5 (a city war's bosses): the copy, no single boss, then each boss's health left (hp_per).
                ba.write_uint(subtp, 4);
                // level_iid in 14 bits, the width case 28 uses.
                ba.write_uint(level_iid, 14);
                // Cleared presence bit: no single mon follows.
                ba.write_bool(false);
                // Set presence bit, then the mons list, which must be non-null here.
                ba.write_bool(true);
                ba.write_uint((uint)mons.Count, 8);
                foreach (monC m in mons)
                {
                    // mon_id and mon_iid in 16 bits each and hp_per in 32, the order case 28 subtp
                    // 5 reads.
                    ba.write_uint(m.mon_id, 16);
                    ba.write_uint(m.mon_iid, 16);
                    ba.write_uint(m.hp_per, 32);
                }
            }
            else if (tp == 28 && subtp == 6)
            {
                // Subtp 6 (the kill activities): each monster and its kills still needed.
                ba.write_uint(subtp, 4);
                // 8-bit count (up to 255); awdact_killmon must be non-null.
                ba.write_uint((uint)awdact_killmon.Count, 8);
                // Each entry as a 16-bit monid and 10-bit cnt, the widths case 28 subtp 6 reads.
                awdact_killmon.ForEach(k => { ba.write_uint(k.monid, 16); ba.write_uint(k.cnt, 10); });
            }
            else if (tp == 28)
            {
                // Subtp 7 (the goods' daily counts): of its four lists (bndsell, sell, clan, hsell) only the clan
                // shop's has goods of a daily limit.
                ba.write_uint(subtp, 4);
                // Presence bits for bndsell and sell are cleared, so the reader leaves those two
                // dictionaries as they were.
                ba.write_bool(false);
                ba.write_bool(false);
                // The clan dictionary's presence bit follows its nullness: a null clan sends a
                // cleared bit and no count.
                ba.write_bool(clan != null);
                if (clan != null)
                {
                    // 8-bit count, then each value's 16-bit tpid and 10-bit left_cnt; the keys are
                    // not written, since the reader rebuilds them from tpid.
                    ba.write_uint((uint)clan.Count, 8);
                    foreach (sell left in clan.Values)
                    {
                        ba.write_uint(left.tpid, 16);
                        ba.write_uint(left.left_cnt, 10);
                    }
                }
                // Cleared bit for hsell; nothing is written for market_data, which the reader
                // reads only when more than one bit remains and its flag is set.
                ba.write_bool(false);
            }
            else if (tp == 39)
            {
                // Subtp, then the 16-bit tpid and limit_price (each up to 65535) that case 39
                // reads for subtp 1.
                ba.write_uint(subtp, 4);
                ba.write_uint(tpid, 16);
                ba.write_uint(limit_price, 16);
            }
            else if (tp == 44)
            {
                // Time bought in a copy (subtp 1): the copy, its level and the seconds added.
                ba.write_uint(subtp, 3);
                // llid in 14 bits, ltpid in 12 and add_time_s in 32, the order case 44 reads after
                // its 3-bit subtp.
                ba.write_uint(llid, 14);
                ba.write_uint(ltpid, 12);
                ba.write_uint(add_time_s, 32);
            }
            else if (tp == 48)
            {
                // Set presence bit for the whole subtp block; case 48 reads the subtp only when
                // this bit is set.
                ba.write_bool(true);
                ba.write_uint(subtp, 3);
                if (subtp == 1)
                {
                    // lvl is an int narrowed to 5 bits (0 to 31), so it must hold a value in that
                    // range rather than its -9999999 start.
                    ba.write_uint((uint)lvl, 5);
                    ba.write_uint(pos, 7);
                    ba.write_uint(tcnt, 8);
                    ba.write_uint(cnt, 3);
                    // Cleared bits for lvl_up and chess_awds.
                    ba.write_bool(false);
                    ba.write_bool(false);
                }
                else if (subtp == 2)
                {
                    // step in 3 bits, then the awards with a 3-bit count, so at most 7; chessawd
                    // must be non-null.
                    ba.write_uint(step, 3);
                    ba.write_uint((uint)chessawd.Count, 3);
                    foreach (uint index in chessawd)
                        ba.write_uint(index, 8);
                    // Cleared bit, so the reader's optional lvl does not follow.
                    ba.write_bool(false);
                }
                else if (subtp == 3)
                {
                    // Up to 7 rolls added, in 3 bits.
                    ba.write_uint(add_chess_cnt, 3);
                }
                // Cleared bit for the trailing 16-bit res, written after every subtp of tp 48.
                ba.write_bool(false);
            }
            else if (tp == 47)
            {
                // A boss's damage ranking: each role's damage (no class), no own damage apart, the result.
                ba.write_uint((uint)ply_fun_list.Count, 5);
                foreach (msg_ply_fun_list row in ply_fun_list)
                {
                    // Each row: 32-bit cid, name string, 32-bit dmg, then a cleared bit so carr is
                    // skipped.
                    ba.write_uint(row.cid, 32);
                    ba.write_str(row.name);
                    ba.write_uint(row.dmg, 32);
                    ba.write_bool(false);
                }
                // self_dmg goes out as 0, whatever the field holds.
                ba.write_uint(0, 32);
                // Cleared bit for self_cid, then a set bit and the result's bool, then a cleared
                // bit for bslvl.
                ba.write_bool(false);
                ba.write_bool(true);
                // result must hold a Cross.Variant, whose _bool member supplies the bit.
                ba.write_bool(result._bool);
                ba.write_bool(false);
            }
            else if (tp == 43)
            {
                // The dice board: 1 the role's board (no log), 2 its gate and square, 3 a roll's square to move to and
                // the die, 4 the next roll's time, 5 the bound-ingot buys, 6 the rolls left.
                ba.write_uint(subtp, 3);
                if (subtp == 1)
                {
                    // Gate in 3 bits (0 to 7) here though subtp 2 sends it in 4; case 43 uses the
                    // same width per subtp.
                    ba.write_uint(cur_gate, 3);
                    // Current and target squares in 10 bits each (0 to 1023), then the next roll's
                    // 32-bit time, 4-bit buys and 8-bit rolls left.
                    ba.write_uint(cur_step, 10);
                    ba.write_uint(mov_to_step, 10);
                    ba.write_uint(next_throw_tm, 32);
                    ba.write_uint(bndyb_buy_cnt, 4);
                    ba.write_uint(richman_leftcnt, 8);
                    // Zero log count, so the reader builds an empty richmanlog.
                    ba.write_uint(0, 8);
                }
                else if (subtp == 2)
                {
                    // Subtp 2's gate takes 4 bits (0 to 15).
                    ba.write_uint(cur_gate, 4);
                    ba.write_uint(cur_step, 10);
                }
                else if (subtp == 3)
                {
                    // The 10-bit square to move to, a set bit, then num in 3 bits; num is an int,
                    // so it must hold 0 to 7 here rather than its -9999999 start.
                    ba.write_uint(mov_to_step, 10);
                    ba.write_bool(true);
                    ba.write_uint((uint)num, 3);
                }
                else if (subtp == 4)
                    ba.write_uint(next_throw_tm, 32);
                else if (subtp == 5)
                    ba.write_uint(bndyb_buy_cnt, 4);
                else if (subtp == 6)
                    ba.write_uint(richman_leftcnt, 8);
            }
            else if (tp == 33 && subtp == 6)
            {
                // The day's arena counts.
                ba.write_uint(subtp, 4);
                // The three arena counts are ints narrowed to 16 bits each (0 to 65535); case 33
                // subtp 6 casts them back to int.
                ba.write_uint((uint)daily_arena_win_cnt, 16);
                ba.write_uint((uint)daily_enter_arena_cnt, 16);
                ba.write_uint((uint)daily_arena_max_cwin, 16);
            }
            else if (tp == 33 && subtp == 2)
            {
                // The world bosses' killers.
                ba.write_uint(subtp, 4);
                // 10-bit count (up to 1023); k_boss must be non-null, and its entries go out in
                // the dictionary's enumeration order.
                ba.write_uint((uint)k_boss.Count, 10);
                foreach (msg_k_boss k in k_boss.Values)
                {
                    // monid in 16 bits, cid in 24, then name, the order case 33 subtp 2 reads.
                    ba.write_uint(k.monid, 16);
                    ba.write_uint(k.cid, 24);
                    ba.write_str(k.name);
                }
            }
            else if (tp == 57)
            {
                // The quiz: 1 its two rounds' answers, the seconds left of the timed round and the award taken; 2 the
                // seconds left; 3 an answer's result; 4 the award's.
                ba.write_uint(subtp, 3);
                // 3-bit subtp, as case 57 reads it.
                if (subtp == 1)
                {
                    // Both rounds share one layout, answer_list first, then sec_answer_list; each
                    // must be non-null and hold at most 31 answers for its 5-bit count.
                    foreach (List<msg_answer_list> round in new[] { answer_list, sec_answer_list })
                    {
                        ba.write_uint((uint)round.Count, 5);
                        foreach (msg_answer_list a in round)
                        {
                            // Each answer: 32-bit id, 3-bit flag, a set bit, then exp as 32
                            // unsigned bits.
                            ba.write_uint(a.id, 32);
                            ba.write_uint(a.flag, 3);
                            ba.write_bool(true);
                            ba.write_uint((uint)a.exp, 32);
                        }
                    }
                    // start_tm as signed 32 bits and the 3-bit awd_flag close subtp 1.
                    ba.write_int(start_tm, 32);
                    ba.write_uint(awd_flag, 3);
                }
                else if (subtp == 2)
                {
                    // Subtp 2 writes start_tm as 32 unsigned bits, matching case 57's cast read.
                    ba.write_uint((uint)start_tm, 32);
                }
                else if (subtp == 3)
                {
                    // answertype in 2 bits, id in 32, flag in 3, exp in 32, the order case 57
                    // subtp 3 reads.
                    ba.write_uint(answertype, 2);
                    ba.write_uint(id, 32);
                    ba.write_uint(flag, 3);
                    ba.write_uint((uint)exp, 32);
                }
                else if (subtp == 4)
                {
                    // Signed 16-bit res, as case 57 subtp 4 reads it.
                    ba.write_int(res, 16);
                }
            }
            else if (tp == 79)
            {
                // The seven-day goals in readbyte's form: 1 the days (top-up grades, login award, goals, gift packs) and
                // the overall goals (ugoal, goal), 2 their state, 4 a day's login award taken, 5 a goal's award taken, 6 a
                // pack bought, 7 a top-up grade's award taken, 9 an overall goal's stage taken.
                ba.write_uint(subtp, 4);
                if (subtp == 1)
                {
                    // The close day in 32 bits, then the overall goal ugoal, which WriteGoal needs
                    // non-null.
                    ba.write_uint(clregtm, 32);
                    WriteGoal(ba, ugoal);
                    ba.write_uint(modelid, 32);
                    ba.write_uint(opregtm, 32);
                    // 15-bit day count (up to 32767); loginawd must be non-null. Each day's
                    // recharge, login award, target and market parts follow in that order, each
                    // behind a set presence bit.
                    ba.write_uint((uint)loginawd.Count, 15);
                    foreach (msg_loginawd l in loginawd)
                    {
                        // Day id in 20 bits (up to 1048575).
                        ba.write_uint(l.id, 20);
                        // The recharge block: presence bit, times, a 32-bit id and the grade
                        // count; recharge, its tm and its grade list must all be set.
                        WriteDayBlock(ba, l.recharge.tm, l.recharge.id, 32, l.recharge.grade.Count);
                        foreach (msg_loginawd_recharge_grade g in l.recharge.grade)
                        {
                            // Each grade: an 8-bit count of award groups, each group a 10-bit idx
                            // and its items, then the grade's 32-bit yb and 10-bit idx.
                            ba.write_uint((uint)g.items.Count, 8);
                            foreach (msg_seven_Items a in g.items)
                            {
                                ba.write_uint(a.idx, 10);
                                // Items with an 8-bit count, as case 79 reads them for grades.
                                WriteItems(ba, a.item, 8);
                            }
                            ba.write_uint(g.yb, 32);
                            ba.write_uint(g.idx, 10);
                        }
                        // The login award block uses a 20-bit id where recharge and market use 32.
                        WriteDayBlock(ba, l.day.tm, l.day.id, 20, l.day.awditem.Count);
                        foreach (msg_seven_Items a in l.day.awditem)
                        {
                            // Here the items come before the 10-bit idx, the reverse of the grade
                            // groups above.
                            WriteItems(ba, a.item, 8);
                            ba.write_uint(a.idx, 10);
                        }
                        // Set presence bit for the target list, then its 15-bit count.
                        ba.write_bool(true);
                        ba.write_uint((uint)l.target.Count, 15);
                        foreach (msg_loginawd_target t in l.target)
                        {
                            // Each target: its times behind a presence bit, 32-bit id, a set bit
                            // and a 15-bit count of conditions.
                            WriteTm(ba, t.tm);
                            ba.write_uint(t.id, 32);
                            ba.write_bool(true);
                            ba.write_uint((uint)t.tar.Count, 15);
                            foreach (msg_loginawd_target_tar tar in t.tar)
                            {
                                // Each condition: 32-bit tp, the strings par, par1 and fun, a
                                // 32-bit equal, then a 32-bit award count.
                                ba.write_uint(tar.tp, 32);
                                ba.write_str(tar.par);
                                ba.write_str(tar.par1);
                                ba.write_str(tar.fun);
                                ba.write_uint(tar.equal, 32);
                                ba.write_uint((uint)tar.awd.Count, 32);
                                foreach (msg_seven_Items a in tar.awd)
                                {
                                    // Condition awards use 32-bit counts for both the groups and
                                    // the items, then a 32-bit idx after the items.
                                    WriteItems(ba, a.item, 32);
                                    ba.write_uint(a.idx, 32);
                                }
                            }
                        }
                        // The market block: presence bit, times, 32-bit id and a 15-bit pack
                        // count.
                        WriteDayBlock(ba, l.market.tm, l.market.id, 32, l.market.gear.Count);
                        foreach (msg_loginawd_market_gear g in l.market.gear)
                        {
                            // Each pack: 8-bit gear_idx, then price, real_price and canbuycnt in
                            // 32 bits each, in that order.
                            ba.write_uint(g.gear_idx, 8);
                            foreach (uint v in new[] { g.price, g.real_price, g.canbuycnt })
                                ba.write_uint(v, 32);
                            // bndyb in 2 bits (0 to 3), a set bit, then a 15-bit count of item
                            // groups.
                            ba.write_uint(g.bndyb, 2);
                            ba.write_bool(true);
                            ba.write_uint((uint)g.items.Count, 15);
                            foreach (msg_loginawd_market_items group in g.items)
                            {
                                // The items' count and each one's count take 15 and 32 bits here.
                                ba.write_uint((uint)group.item.Count, 15);
                                foreach (msg_ugoal_item item in group.item)
                                {
                                    // Pack items carry a 32-bit cnt, wider than the 10 bits of
                                    // WriteItems, so they are written here directly; four cleared
                                    // bits skip bnd, sex, camp and carr.
                                    ba.write_uint(item.tpid, 32);
                                    ba.write_uint(item.cnt, 32);
                                    for (int i = 0; i < 4; i++)
                                        ba.write_bool(false);
                                }
                                // Each group ends with its 32-bit idx.
                                ba.write_uint(group.idx, 32);
                            }
                        }
                    }
                    // The second overall goal closes subtp 1 and must be non-null.
                    WriteGoal(ba, goal);
                }
                else if (subtp == 2)
                {
                    // Presence bits for seven_loginawd and its day list; seven_loginawd and
                    // seven_loginawd_goal must both be set.
                    ba.write_bool(true);
                    ba.write_bool(true);
                    // Day states: 12-bit count (up to 4095), each a close day, open day and 4-bit
                    // flag.
                    ba.write_uint((uint)seven_loginawd.day.Count, 12);
                    foreach (msg_seven_day_res d in seven_loginawd.day)
                    {
                        ba.write_uint(d.clregtm, 32);
                        ba.write_uint(d.opregtm, 32);
                        ba.write_uint(d.flag, 4);
                    }
                    // Set bit, then the targets with a 12-bit count.
                    ba.write_bool(true);
                    ba.write_uint((uint)seven_loginawd.target.Count, 12);
                    foreach (msg_seven_target t in seven_loginawd.target)
                    {
                        // Target times go close first, then open, the reverse of WriteTm's order;
                        // case 79 subtp 2 reads them in this order.
                        ba.write_uint(t.tm.clregtm, 32);
                        ba.write_uint(t.tm.opregtm, 32);
                        ba.write_uint(t.id, 32);
                        // Each target's results: 12-bit count, then con, tp and equal in 32 bits,
                        // the par string and a 4-bit flag.
                        ba.write_uint((uint)t.res.Count, 12);
                        foreach (msg_seven_target_res r in t.res)
                        {
                            ba.write_uint(r.con, 32);
                            ba.write_uint(r.tp, 32);
                            ba.write_uint(r.equal, 32);
                            ba.write_str(r.par);
                            ba.write_uint(r.flag, 4);
                        }
                    }
                    // Set bit and 12-bit count of market days.
                    ba.write_bool(true);
                    ba.write_uint((uint)seven_loginawd.market.Count, 12);
                    foreach (msg_seven_market mk in seven_loginawd.market)
                        WriteDayEntries(ba, mk.clregtm, mk.opregtm, mk.gear.ConvertAll(g => new[] { g.price, g.gear_idx, g.buycnt }), 32, 8, 32);
                    // Set bit and 12-bit count of recharge days.
                    ba.write_bool(true);
                    ba.write_uint((uint)seven_loginawd.recharge.Count, 12);
                    foreach (msg_seven_recharge r in seven_loginawd.recharge)
                        WriteDayEntries(ba, r.clregtm, r.opregtm, r.grade.ConvertAll(g => new[] { g.flag, g.yb, g.conyb, g.idx }), 4, 32, 32, 8);
                    // Open day, then close day, read back in the same order.
                    ba.write_uint(seven_loginawd.opregtm, 32);
                    ba.write_uint(seven_loginawd.clregtm, 32);
                    // Set bit for seven_loginawd_goal.
                    ba.write_bool(true);
                    // goal then ugoal, each with a set bit, a 12-bit count and entries of a 4-bit
                    // flag, 32-bit equal, set bit and 8-bit day; both lists must be non-null.
                    foreach (List<msg_seven_goal_res> stages in new[] { seven_loginawd_goal.goal, seven_loginawd_goal.ugoal })
                    {
                        ba.write_bool(true);
                        ba.write_uint((uint)stages.Count, 12);
                        stages.ForEach(r =>
                        {
                            ba.write_uint(r.flag, 4);
                            ba.write_uint(r.equal, 32);
                            ba.write_bool(true);
                            ba.write_uint(r.day, 8);
                        });
                    }
                }
                else if (subtp == 4)
                {
                    // lstp in 4 bits, opregtm in 12 (0 to 4095, narrower than subtp 1's 32) and
                    // flag in 4.
                    ba.write_uint(lstp, 4);
                    ba.write_uint(opregtm, 12);
                    ba.write_uint(flag, 4);
                }
                else if (subtp == 5)
                {
                    // The ltarid string, then a 4-bit flag.
                    ba.write_str(ltarid);
                    ba.write_uint(flag, 4);
                }
                else if (subtp == 6 || subtp == 7)
                {
                    // 6: the pack's idx, its day and the count bought; 7: the grade's idx, its day and its state.
                    ba.write_uint(subtp == 6 ? gear_idx : idx, subtp == 6 ? 12u : 4u);
                    // For both subtps the middle field is opregtm in 12 bits; subtp 6 writes
                    // 12-bit gear_idx and buycnt, subtp 7 writes 4-bit idx and flag, matching case
                    // 79's widths.
                    ba.write_uint(opregtm, 12);
                    ba.write_uint(subtp == 6 ? buycnt : flag, subtp == 6 ? 12u : 4u);
                }
                else if (subtp == 9)
                {
                    // equal in 32 bits and flag in 4.
                    ba.write_uint(equal, 32);
                    ba.write_uint(flag, 4);
                }
            }
            else if (tp == 10)
            {
                // The rank and the points; no subtp.
                ba.write_bool(true);
                // The 8-bit rank after a set presence bit.
                ba.write_uint(noblv, 8);
                ba.write_bool(true);
                // The 32-bit points after a set presence bit.
                ba.write_uint(nobpt, 32);
                // Cleared bit, so the reader's optional subtp, nobshow and cid do not follow.
                ba.write_bool(false);
            }
            else if (tp == 64)
            {
                // The limit break: 1 and 3 the five attributes' list, 2 one attribute.
                ba.write_uint(subtp, 3);
                // Subtp 2 sends one attribute; any other subtp sends the list form that case 64
                // reads for subtps 1 and 3.
                if (subtp == 2)
                {
                    // lvl in 8 bits and exp in 20 (up to 1048575), both ints that must be set
                    // within range, then the 4-bit nobtp.
                    ba.write_uint((uint)lvl, 8);
                    ba.write_uint((uint)exp, 20);
                    ba.write_uint(nobtp, 4);
                }
                else
                {
                    ba.write_bool(true);
                    // 4-bit count, so at most 15 entries; nob_break must be non-null.
                    ba.write_uint((uint)nob_break.Count, 4);
                    foreach (msg_nob_break b in nob_break)
                    {
                        ba.write_uint(b.lvl, 8);
                        ba.write_uint(b.exp, 20);
                        ba.write_uint(b.nobtp, 4);
                    }
                }
            }
            else if (tp == 45)
            {
                // pro_shield then iron_shield, each behind a presence bit that follows its
                // nullness; a null shield sends its cleared bit only.
                foreach (msg_pro_shield shield in new[] { pro_shield, iron_shield })
                {
                    ba.write_bool(shield != null);
                    if (shield != null)
                    {
                        // line and line_lvl in 7 bits each (0 to 127), pt in 32.
                        ba.write_uint(shield.line, 7);
                        ba.write_uint(shield.line_lvl, 7);
                        ba.write_uint(shield.pt, 32);
                    }
                }
            }
            else if ((tp == 91 || tp == 92 || tp == 93) && subtp == 1)
            {
                // Subtp 1 for any of the three: exp, line and line_lvl in 32 bits each.
                ba.write_uint(subtp, 4);
                ba.write_uint((uint)exp, 32);
                ba.write_uint(line, 32);
                ba.write_uint(line_lvl, 32);
            }
            else if ((tp == 91 || tp == 92) && subtp == 3)
            {
                // Subtp 3 is written for tp 91 and 92: wear_id in 32 bits, wear_flag in 4 and iid
                // in 12 (0 to 4095).
                ba.write_uint(subtp, 4);
                ba.write_uint(wear_id, 32);
                ba.write_uint(wear_flag, 4);
                ba.write_uint(iid, 12);
            }
            else if ((tp == 91 || tp == 92 || tp == 93) && subtp == 2)
            {
                ba.write_uint(subtp, 4);
                // The presence bit is set only when exp has moved above its -9999999 start.
                // Example: exp still at -9999999 writes a cleared bit and skips the three fields,
                // and a fresh reader then leaves its own exp at -9999999 as well.
                ba.write_bool(exp > -9999999);
                if (exp > -9999999)
                {
                    ba.write_uint((uint)exp, 32);
                    ba.write_uint(line, 32);
                    ba.write_uint(line_lvl, 32);
                }
                // lucky goes out after the optional block whatever its bit, as cases 91 to 93 read
                // it.
                ba.write_uint(lucky, 32);
            }
            else if ((tp == 91 || tp == 92 || tp == 93) && subtp == 4)
            {
                ba.write_uint(subtp, 4);
                // auto in 4 bits (0 to 15).
                ba.write_uint(auto, 4);
            }
            else if ((tp == 91 || tp == 92 || tp == 93) && subtp == 5)
            {
                ba.write_uint(subtp, 4);
                // res in 3 bits (0 to 7); only res 1 adds the 32-bit need_yb, which must then be
                // set.
                ba.write_uint((uint)res, 3);
                if (res == 1)
                    ba.write_uint((uint)need_yb, 32);
            }
            else if (tp == 26 && subtp == 1)
            {
                ba.write_uint(subtp, 4);
                // 8-bit count (up to 255); education must be non-null.
                ba.write_uint((uint)education.Count, 8);
                foreach (education e in education)
                {
                    // id, line and line_lvl in 12 bits each, expire in 32, the order case 26 subtp
                    // 1 reads.
                    ba.write_uint(e.id, 12);
                    ba.write_uint(e.line, 12);
                    ba.write_uint(e.line_lvl, 12);
                    ba.write_uint(e.expire, 32);
                }
            }
            else if (tp == 26 && subtp == 2)
            {
                ba.write_uint(subtp, 4);
                // res narrowed to 1 bit, so it carries 0 or 1.
                ba.write_uint((uint)res, 1);
                // id, line and line_lvl, each behind a set presence bit and in 12 bits.
                ba.write_bool(true);
                ba.write_uint(id, 12);
                ba.write_bool(true);
                ba.write_uint(line, 12);
                ba.write_bool(true);
                ba.write_uint(line_lvl, 12);
            }
            else if (tp == 89 && (subtp == 1 || subtp == 3))
            {
                ba.write_uint(subtp, 4);
                // Subtp 1 sends recharge_info and subtp 3 recharge_infos; a null list sends a zero
                // count.
                List<msg_recharge_info> infos = (subtp == 1 ? recharge_info : recharge_infos) ?? new List<msg_recharge_info>();
                // 12-bit count, up to 4095 entries.
                ba.write_uint((uint)infos.Count, 12);
                foreach (msg_recharge_info r in infos)
                {
                    if (subtp == 3)
                    {
                        // Subtp 3's short entry: id, yb, begin and end in 32 bits and a 6-bit
                        // flag; continue skips the long layout below.
                        ba.write_uint(r.id, 32);
                        ba.write_uint(r.yb, 32);
                        ba.write_uint(r.begin, 32);
                        ba.write_uint(r.end, 32);
                        ba.write_uint(r.flag, 6);
                        continue;
                    }
                    // Subtp 1's long entry: id, type and tpval in 12 bits, then the attchk type
                    // (12), min and max (32 each).
                    ba.write_uint(r.id, 12);
                    ba.write_uint(r.type, 12);
                    ba.write_uint(r.tpval, 12);
                    ba.write_uint(r.attchk.type, 12);
                    ba.write_uint(r.attchk.min, 32);
                    ba.write_uint(r.attchk.max, 32);
                    // The award's gold and bndyb in 32 bits, then its items and equipment lists,
                    // each with a 12-bit count; attchk and awd must be set.
                    ba.write_uint(r.awd.gold, 32);
                    ba.write_uint(r.awd.bndyb, 32);
                    ba.write_uint((uint)r.awd.item.Count, 12);
                    foreach (ItemInfo i in r.awd.item)
                    {
                        // bnd as 2 bits, 1 for true and 0 for false; the reader counts only 1 as
                        // bound.
                        ba.write_uint(i.bnd ? 1u : 0u, 2);
                        ba.write_uint(i.tpid, 32);
                        // Items carry an 8-bit cnt (0 to 255); equipment puts a 5-bit flvl (0 to
                        // 31) in the same slot.
                        ba.write_uint(i.cnt, 8);
                    }
                    ba.write_uint((uint)r.awd.eqp.Count, 12);
                    foreach (ItemInfo e in r.awd.eqp)
                    {
                        ba.write_uint(e.bnd ? 1u : 0u, 2);
                        ba.write_uint(e.tpid, 32);
                        ba.write_uint(e.flvl, 5);
                    }
                    // agam in 2 bits, then the 32-bit begin and end.
                    ba.write_uint(r.agam, 2);
                    ba.write_uint(r.begin, 32);
                    ba.write_uint(r.end, 32);
                }
                // Subtp 3 closes with a cleared bit, so the reader skips recharge_continuity.
                if (subtp == 3)
                    ba.write_bool(false);
            }
            else if (tp == 40)
            {
                // 5-bit day count (up to 31); data_lst must be non-null.
                ba.write_uint((uint)data_lst.Count, 5);
                foreach (msg_data_lst day in data_lst)
                {
                    // Each day is a string and a 5-bit count of entries, each a 10-bit tp and
                    // 3-bit cnt.
                    ba.write_str(day.day);
                    ba.write_uint((uint)day.can_get_lst.Count, 5);
                    foreach (msg_can_get_lst missed in day.can_get_lst)
                    {
                        ba.write_uint(missed.tp, 10);
                        ba.write_uint(missed.cnt, 3);
                    }
                }
            }
            else if (tp == 41)
            {
                // No subtp: exp_tp in 5 bits, cost_tp in 3, then res narrowed to 2 bits (0 to 3).
                ba.write_uint(exp_tp, 5);
                ba.write_uint(cost_tp, 3);
                ba.write_uint((uint)res, 2);
            }
            else if (tp == 13)
            {
                // 4-bit subtp; subtps other than 1, 4, 5, 6 and 10 send nothing more.
                ba.write_uint(subtp, 4);
                if (subtp == 1)
                {
                    // 32-bit start and month_yb, 5-bit retcnt (0 to 31), 1-bit addret_isget and
                    // two 32-bit times, as case 13 subtp 1 reads them.
                    ba.write_uint(start_time, 32);
                    ba.write_uint(month_yb, 32);
                    ba.write_uint(retcnt, 5);
                    ba.write_uint(addret_isget, 1);
                    ba.write_uint(oltime, 32);
                    ba.write_uint(day_oltime, 32);
                }
                else if (subtp == 4)
                {
                    // The level fund's yb, then a zero count for retbndyb, then noretbndyb, which
                    // must be non-null.
                    ba.write_uint(uplvl_invest_yb, 32);
                    ba.write_uint(0, 8);
                    ba.write_uint((uint)noretbndyb.Count, 8);
                    foreach (msg_noretbndyb r in noretbndyb)
                    {
                        // Each entry sets the presence bits for id (16 bits) and carrlvl (5 bits);
                        // level takes 16 bits and bndyb 32.
                        ba.write_bool(true);
                        ba.write_uint(r.id, 16);
                        ba.write_uint(r.level, 16);
                        ba.write_bool(true);
                        ba.write_uint(r.carrlvl, 5);
                        ba.write_uint(r.bndyb, 32);
                    }
                }
                else if (subtp == 5)
                {
                    // Signed 16-bit res, then yb behind a bit set only when res is 1. Example: res
                    // 0 writes the cleared bit and no yb.
                    ba.write_int(res, 16);
                    ba.write_bool(res == 1);
                    if (res == 1)
                        ba.write_int(yb, 32);
                    // Cleared bits for uplvl_invest_yb and the noretbndyb list.
                    ba.write_bool(false);
                    ba.write_bool(false);
                }
                else if (subtp == 6)
                {
                    // The return claimed: its id, level, bound ingots and class tier, each behind its presence bit.
                    ba.write_int(res, 16);
                    // Set bits before id, level, bndyb and carrlvl; level and bndyb go out signed.
                    ba.write_bool(true);
                    ba.write_uint(id, 16);
                    ba.write_bool(true);
                    ba.write_int(level, 16);
                    ba.write_bool(true);
                    ba.write_int(bndyb, 32);
                    ba.write_bool(true);
                    ba.write_uint(carrlvl, 5);
                }
                else if (subtp == 10)
                {
                    // start_time, then a zero count in 3 bits, so the reader builds an empty
                    // retget.
                    ba.write_uint(start_time, 32);
                    ba.write_uint(0, 3);
                }
            }
            else if (tp == 30)
            {
                // The tower: 1 the resets left and to buy, 2 the floor reached, 3 a sweep's awards (no equipment).
                ba.write_uint(subtp, 4);
                // 4-bit subtp, then the tower body.
                if (subtp == 1)
                {
                    // Resets left and resets to buy, 6 bits each (0 to 63).
                    ba.write_uint(reset_cnt, 6);
                    ba.write_uint(can_buy_reset_cnt, 6);
                }
                else if (subtp == 2)
                {
                    // chapter and idx in 6 bits, the is_enter bit, then reset_cnt.
                    ba.write_uint(chapter, 6);
                    ba.write_uint(idx, 6);
                    ba.write_bool(is_enter);
                    ba.write_uint(reset_cnt, 6);
                }
                else if (subtp == 3)
                {
                    // Resets, 32-bit gold and exp, then idx before chapter, the order case 30
                    // subtp 3 reads.
                    ba.write_uint(reset_cnt, 6);
                    ba.write_uint(gold, 32);
                    ba.write_uint((uint)exp, 32);
                    ba.write_uint(idx, 6);
                    ba.write_uint(chapter, 6);
                    WriteItems(ba);
                    // Zero equipment count in 10 bits.
                    ba.write_uint(0, 10);
                }
            }
            else if (tp == 38 && subtp == 3)
            {
                // The tower's sweep award collected: its items.
                ba.write_uint(subtp, 4);
                // The items alone, through WriteItems.
                WriteItems(ba);
            }
            else if (tp == 38 && subtp == 1)
            {
                // A solo level's sweep: its gold, exp and count, its items (no equipment), the level and the counts left.
                ba.write_uint(subtp, 4);
                // gold and exp in 32 bits, fin_cnt in 6.
                ba.write_uint(gold, 32);
                ba.write_uint((uint)exp, 32);
                ba.write_uint(fin_cnt, 6);
                WriteItems(ba);
                // Zero equipment count, then ltpid in 12 bits and diff_lvl in 4.
                ba.write_uint(0, 10);
                ba.write_uint(ltpid, 12);
                ba.write_uint(diff_lvl, 4);
                // Set bit before cntleft and buy_cnt, 6 bits each.
                ba.write_bool(true);
                ba.write_uint(cntleft, 6);
                ba.write_uint(buy_cnt, 6);
            }
            else if (tp == 72)
            {
                // The survey: 1 its questions (with the role's answered mark) and its award, 3 its questions with each
                // answer's share, 2 the answers taken (nothing more), 4 none current (its id).
                ba.write_uint(subtp, 3);
                // id in 8 bits (0 to 255) for every subtp but 2.
                if (subtp != 2)
                    ba.write_uint(id, 8);
                // isgot follows id only in subtp 1.
                if (subtp == 1)
                    ba.write_bool(isgot);
                if (subtp == 1 || subtp == 3)
                {
                    // 6-bit question count (up to 63); ques must be non-null for subtps 1 and 3.
                    ba.write_uint((uint)ques.Count, 6);
                    foreach (msg_ques q in ques)
                    {
                        ba.write_uint(q.id, 6);
                        ba.write_str(q.title);
                        // multi in 2 bits, then a 3-bit answer count (at most 7), each answer a
                        // 3-bit id, option string and 10-bit per (0 to 1023).
                        ba.write_uint(q.multi, 2);
                        ba.write_uint((uint)q.answer.Count, 3);
                        foreach (msg_ques_answer a in q.answer)
                        {
                            ba.write_uint(a.id, 3);
                            ba.write_str(a.option);
                            ba.write_uint(a.per, 10);
                        }
                    }
                }
                if (subtp == 1)
                {
                    // 3-bit award count, so at most 7 items; ques_itm must be non-null.
                    ba.write_uint((uint)ques_itm.Count, 3);
                    foreach (msg_itm i in ques_itm)
                    {
                        ba.write_uint(i.id, 16);
                        ba.write_uint(i.cnt, 12);
                        // Cleared bit, so bnd is not sent.
                        ba.write_bool(false);
                    }
                }
            }
            else if (tp == 108 || tp == 109)
            {
                // 10-bit count from the list tp picks: first_recharge_infos for 108,
                // yb_change_items for 109; a null list counts as zero.
                ba.write_uint((uint)(tp == 108 ? (first_recharge_infos?.Count ?? 0) : (yb_change_items?.Count ?? 0)), 10);
                // Entries of first_recharge_infos (32-bit id, 2-bit flag) go out when that list is
                // set.
                foreach (first_recharge f in first_recharge_infos ?? new List<first_recharge>())
                {
                    ba.write_uint(f.id, 32);
                    ba.write_uint(f.flag, 2);
                }
                // Entries of yb_change_items (16-bit tpid and cnt) go out when that list is set.
                foreach (yb_change_item y in yb_change_items ?? new List<yb_change_item>())
                {
                    ba.write_uint(y.tpid, 16);
                    ba.write_uint(y.cnt, 16);
                }
            }
            else if (tp == 105)
            {
                // Subtp, then the tree's 16-bit level and 32-bit points; case 105 reads the same
                // pair for subtps 1 to 3.
                ba.write_uint(subtp, 4);
                ba.write_uint(marry_tree_lvl, 16);
                ba.write_uint(marry_tree_exp, 32);
            }
            // ba goes to msg_bits.pack_rpc with 255, and that call's result is the method's whole
            // output.
            return msg_bits.pack_rpc(255, ba);
        }

        /// <summary>
        /// Writes a set presence bit and the two 32-bit days, open first and then close, the order
        /// case 79 subtp 1 reads for its tm blocks; tm must be non-null.
        /// </summary>
        static void WriteTm(BitsArray ba, msg_server_tm tm)
        {
            ba.write_bool(true);
            ba.write_uint(tm.opregtm, 32);
            ba.write_uint(tm.clregtm, 32);
        }

        // A day's block of the seven days (its top-up grades, login award or gift packs): there, its days, its id and its
        // list's count.
        static void WriteDayBlock(BitsArray ba, msg_server_tm tm, uint id, uint idBits, int count)
        {
            // Set presence bit for the block itself, before its times.
            ba.write_bool(true);
            WriteTm(ba, tm);
            // idBits is 32 for recharge and market and 20 for the login award, as case 79 reads
            // them.
            ba.write_uint(id, idBits);
            // Set bit before the 15-bit list count, so count must stay within 32767.
            ba.write_bool(true);
            ba.write_uint((uint)count, 15);
        }

        // A day's entries of the seven-day state (a pack's count bought, a top-up grade's): its close and open days, its
        // entries' count, and each entry's fields at their widths.
        static void WriteDayEntries(BitsArray ba, uint clregtm, uint opregtm, List<uint[]> entries, params uint[] bits)
        {
            // Close day before open day here, as case 79 subtp 2 reads them.
            ba.write_uint(clregtm, 32);
            ba.write_uint(opregtm, 32);
            // 12-bit entry count (up to 4095).
            ba.write_uint((uint)entries.Count, 12);
            // Each entry array is written position by position at the width in bits for that
            // position; entries must have at least bits.Length elements, and any further elements
            // are not written.
            foreach (uint[] e in entries)
                for (int i = 0; i < bits.Length; i++)
                    ba.write_uint(e[i], bits[i]);
        }

        // An overall goal of the seven days: its id and its stages (the count reached, the award's groups of items, the day).
        static void WriteGoal(BitsArray ba, msg_ugoal goal)
        {
            // Set bit, the 32-bit goal id, a set bit and a 15-bit stage count; goal and goal.awds
            // must be non-null.
            ba.write_bool(true);
            ba.write_uint(goal.id, 32);
            ba.write_bool(true);
            ba.write_uint((uint)goal.awds.Count, 15);
            foreach (msg_ugoal_awd a in goal.awds)
            {
                // Each stage: a 10-bit equal (0 to 1023), then an 8-bit count of item groups.
                ba.write_uint(a.equal, 10);
                ba.write_uint((uint)a.items.Count, 8);
                foreach (msg_ugoal_awd_items group in a.items)
                {
                    // Each group is an 8-bit idx, then its items with an 8-bit count.
                    ba.write_uint(group.idx, 8);
                    WriteItems(ba, group.item, 8);
                }
                // A set bit and the 8-bit day close each stage.
                ba.write_bool(true);
                ba.write_uint(a.day, 8);
            }
        }

        // An award's items: their count (countBits), each an id and a count with no bind/sex/camp/class limits.
        static void WriteItems(BitsArray ba, List<msg_ugoal_item> items, uint countBits)
        {
            // countBits is 8 for goals, grades and login awards and 32 for condition awards.
            ba.write_uint((uint)items.Count, countBits);
            foreach (msg_ugoal_item item in items)
            {
                // tpid in 32 bits and cnt in 10 (up to 1023).
                ba.write_uint(item.tpid, 32);
                ba.write_uint(item.cnt, 10);
                // Four cleared bits, so the reader leaves bnd, sex, camp and carr unset.
                for (int i = 0; i < 4; i++)
                    ba.write_bool(false);
            }
        }

        /// <summary>
        /// Reads the base part, then tp, then the branch for that tp, storing into the fields it
        /// names and returning this. Most branches guard their reads: a count behind a "&gt;= n"
        /// test that fails leaves its list as it was, often null, and an optional value behind
        /// "&gt; 1 &amp;&amp; read_bool()" is read only when more than one bit remains and its flag
        /// is 1. Unguarded reads, such as fixed fields after a subtp, assume their bits are
        /// present.
        /// </summary>
        public override Iclient_requst readbyte(BitsArray buff)
        {
            // The base part comes first, so tp starts right after whatever it consumes.
            base.readbyte(buff);
            // i holds the outer list count and y its loop index.
            uint i = 0;
            // x and z serve nested lists; declaring x and y here hides the fields x and y for the
            // rest of the method, so assignments to them change only these locals.
            uint y = 0, x = 0, z=0;
            if (buff.read_bits_available() >= 8)
            {
                tp = buff.read_uint(8);
            }
            // ^^^^^^^^^^^^^ 消息可以不带 tp
            
            switch (tp)
            {
                
                // These tp values, and the other bare cases below, carry no body here: the switch
                // reads nothing and the fields stay as they were. A tp with no case at all behaves
                // the same way.
                case (1):
                    break;
                case (3):
                    break;
                case (5):
                    break;
                case (6):
                    break;
                case (7):
                    break;
                case (8):
                    break;
                case (9):
                    break;
                case (10):
                    {
                        // Each part of tp 10 is optional: the rank, the points and a subtp each
                        // sit behind their own presence bit, so a missing part keeps its old value
                        // rather than becoming zero.
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            this.noblv = buff.read_uint(8);
                        }
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            this.nobpt = buff.read_uint(32);
                        }
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            // tp 10's subtp is 2 bits (0 to 3); only 1 adds nobshow and the 24-bit
                            // cid.
                            subtp = buff.read_uint(2);
                            if (subtp == 1)
                            {
                                this.nobshow = buff.read_bool();
                                this.cid = buff.read_uint(24);
                            }
                        }
                    }
                    break;
                case (11):
                    break;
                case (12):
                    break;
                case (13):
                    {
                        // The 4-bit subtp is read only when 4 bits remain; otherwise subtp keeps
                        // its previous value and nothing more is read.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1's six fields have no presence bits and come in the order
                                // writebyte's subtp 1 writes them.
                                this.start_time = buff.read_uint(32);
                                this.month_yb = buff.read_uint(32);
                                this.retcnt = buff.read_uint(5);
                                this.addret_isget = buff.read_uint(1);
                                this.oltime = buff.read_uint(32);
                                this.day_oltime = buff.read_uint(32);
                            }
                            else if (this.subtp == 2)
                            {
                                // Signed 16-bit res, then optional yb, start_time and month_yb,
                                // each behind its own bit.
                                this.res = buff.read_int(16);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.yb = buff.read_int(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    // start_time arrives signed and is cast to uint.
                                    this.start_time = (uint)buff.read_int(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.month_yb = buff.read_uint(32);
                                }
                            }
                            else if (this.subtp == 3)
                            {
                                // Subtp 3: res, then optional bndyb, retcnt and addret_isget.
                                this.res = buff.read_int(16);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.bndyb = buff.read_int(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.retcnt = buff.read_uint(5);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.addret_isget = (uint)buff.read_int(5);
                                }
                            }
                            else if (this.subtp == 4)
                            {
                                // The level fund's yb, then two lists, each replaced only when 8
                                // bits remain for its count.
                                this.uplvl_invest_yb = buff.read_uint(32);
                                if (buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    // A new list per read; the old one is dropped only once the
                                    // count has been read.
                                    this.retbndyb = new List<msg_retbndyb>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_retbndyb retyb = new msg_retbndyb();
                                        // Optional 16-bit id, fixed 16-bit level, optional 5-bit
                                        // carrlvl, fixed 32-bit bndyb.
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            retyb.id = buff.read_uint(16);
                                        }
                                        retyb.level = buff.read_uint(16);
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            retyb.carrlvl = buff.read_uint(5);
                                        }
                                        retyb.bndyb = buff.read_uint(32);
                                        this.retbndyb.Add(retyb);
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.noretbndyb = new List<msg_noretbndyb>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_noretbndyb nretyb = new msg_noretbndyb();
                                        // Same entry layout as retbndyb; writebyte's subtp 4 sets
                                        // both presence bits.
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            nretyb.id = buff.read_uint(16);
                                        }
                                        nretyb.level = buff.read_uint(16);
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            nretyb.carrlvl = buff.read_uint(5);
                                        }
                                        nretyb.bndyb = buff.read_uint(32);
                                        this.noretbndyb.Add(nretyb);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 5)
                            {
                                // Subtp 5: res, optional yb and uplvl_invest_yb, then an optional
                                // list whose flag is read first and whose count also needs 8 bits.
                                this.res = buff.read_int(16);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.yb = buff.read_int(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.uplvl_invest_yb = (uint)buff.read_int(32);
                                }
                                // If the flag is 1 but fewer than 8 bits follow, the flag is spent
                                // and the list stays as it was.
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.noretbndyb = new List<msg_noretbndyb>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_noretbndyb nretyb = new msg_noretbndyb();
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            nretyb.id = buff.read_uint(6);
                                        }
                                        nretyb.level = buff.read_uint(16);
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            nretyb.carrlvl = buff.read_uint(5);
                                        }
                                        nretyb.bndyb = buff.read_uint(32);
                                        this.noretbndyb.Add(nretyb);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 6)
                            {
                                // Subtp 6: res, then four optional fields; writebyte's subtp 6
                                // sets every flag.
                                this.res = buff.read_int(16);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.id = buff.read_uint(16);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.level = buff.read_int(16);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.bndyb = buff.read_int(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.carrlvl = buff.read_uint(5);
                                }
                            }
                            else if (this.subtp == 7)
                            {
                                // Log count in 5 bits (up to 31); the log entries have no presence
                                // bits.
                                if (buff.read_bits_available() >= 5)
                                {
                                    i = buff.read_uint(5);
                                    this.logs = new List<msg_invest_logs>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_invest_logs invest_logs = new msg_invest_logs();
                                        // costyb, bndyb and cid in 16 bits each, invest_tp in 2,
                                        // then the name string.
                                        invest_logs.costyb = buff.read_uint(16);
                                        invest_logs.bndyb = buff.read_uint(16);
                                        invest_logs.cid = buff.read_uint(16);
                                        invest_logs.invest_tp = buff.read_uint(2);
                                        invest_logs.name = buff.read_str();
                                        this.logs.Add(invest_logs);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 8)
                            {
                                // Subtp 8: res with optional yb and start_time.
                                this.res = buff.read_int(16);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.yb = buff.read_int(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.start_time = (uint)buff.read_int(32);
                                }
                            }
                            else if (this.subtp == 9)
                            {
                                // Subtp 9: res with optional bndyb and a 3-bit retday.
                                this.res = buff.read_int(16);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.bndyb = buff.read_int(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.retday = buff.read_uint(3);
                                }
                            }
                            else if (this.subtp == 10)
                            {
                                // Subtp 10: start_time, then up to 7 retget values of 3 bits each.
                                this.start_time = buff.read_uint(32);
                                if (buff.read_bits_available() >= 3)
                                {
                                    i = buff.read_uint(3);
                                    this.retget = new List<uint>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        this.retget.Add(buff.read_uint(3));
                                        y++;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case (14):
                    {
                        // subtp is read once, and the separate if statements below compare that
                        // one value, so only the matching block runs.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Signed 32-bit time, then 2-bit flags and an 8-bit count of 8-bit
                                // quality values.
                                this.offline_time = buff.read_int(32);
                                this.is_offline_robot = buff.read_uint(2);
                                this.offline_robot_buyhp = buff.read_uint(2);
                                if (buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.offline_robot_pick_qual = new List<uint>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        this.offline_robot_pick_qual.Add(buff.read_uint(8));
                                        y++;
                                    }
                                }
                                // respawn and sale in 2 bits, then the start data object, made
                                // fresh each time this subtp is read.
                                this.offline_robot_respawn = buff.read_uint(2);
                                this.offline_robot_sale = buff.read_uint(2);
                                this.offline_robot_start_data = new msg_offline_robot_start_data();
                                this.offline_robot_start_data.time = buff.read_uint(32);
                                this.offline_robot_start_data.lvl = buff.read_uint(10);
                                this.offline_robot_start_data.exp = buff.read_uint(32);
                                // Optional 8-bit expex, then three optional item lists, each with
                                // a 10-bit count (up to 1023).
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.offline_robot_start_data.expex = buff.read_uint(8);
                                }
                                // The presence bit is consumed before the ">= 10" test, so a set
                                // flag with too few bits left spends the bit and leaves the list
                                // as it was.
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 10)
                                {
                                    i = buff.read_uint(10);
                                    this.offline_robot_items = new List<BaseItemInfo>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        BaseItemInfo baseItemInfo = new BaseItemInfo();
                                        // Robot items carry a 32-bit id, 16-bit tpid, 10-bit cnt
                                        // and a bind bit; the two lists below drop cnt.
                                        baseItemInfo.id = buff.read_uint(32);
                                        baseItemInfo.tpid = buff.read_uint(16);
                                        baseItemInfo.cnt = buff.read_uint(10);
                                        baseItemInfo.bnd = buff.read_bool();
                                        this.offline_robot_items.Add(baseItemInfo);
                                        y++;
                                    }
                                }
                                // Same layout without cnt.
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 10)
                                {
                                    i = buff.read_uint(10);
                                    this.offline_robot_ncitems = new List<BaseItemInfo>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        BaseItemInfo ncItem = new BaseItemInfo();
                                        ncItem.id = buff.read_uint(32);
                                        ncItem.tpid = buff.read_uint(16);
                                        ncItem.bnd = buff.read_bool();
                                        this.offline_robot_ncitems.Add(ncItem);
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 10)
                                {
                                    i = buff.read_uint(10);
                                    this.offline_robot_eqpitems = new List<BaseItemInfo>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        BaseItemInfo eqpItem = new BaseItemInfo();
                                        eqpItem.id = buff.read_uint(32);
                                        eqpItem.tpid = buff.read_uint(16);
                                        eqpItem.bnd = buff.read_bool();
                                        this.offline_robot_eqpitems.Add(eqpItem);
                                        y++;
                                    }
                                }
                            }
                            // Subtps 2, 3, 5 and 7 each update one setting alone.
                            if (this.subtp == 2)
                            {
                                this.is_offline_robot = buff.read_uint(2);
                            }
                            if (this.subtp == 3)
                            {
                                this.offline_robot_buyhp = buff.read_uint(2);
                            }
                            // Subtp 4 replaces the quality list when 8 bits remain.
                            if (this.subtp == 4)
                            {
                                if (buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.offline_robot_pick_qual = new List<uint>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        this.offline_robot_pick_qual.Add(buff.read_uint(8));
                                        y++;
                                    }
                                }
                            }
                            if (this.subtp == 5)
                            {
                                this.offline_robot_respawn = buff.read_uint(2);
                            }
                            if (this.subtp == 6)
                            {
                                // Subtp 6: signed time, optional 16-bit robot iid stored as int,
                                // then a 24-bit cid.
                                this.offline_time = buff.read_int(32);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.offline_robot_iid = (int)buff.read_uint(16);
                                }
                                this.cid = buff.read_uint(24);
                            }
                            if (this.subtp == 7)
                            {
                                this.offline_robot_sale = buff.read_uint(2);
                            }
                        }
                    }
                    break;
                case (15):
                    break;
                case (16):
                    break;
                case (17):
                    {
                        // tp 17 is the string alone, with no subtp or guard.
                        this.name = buff.read_str();
                        break;
                    }
                case (18):
                    break;
                case (19):
                    {
                        // A new item object each read: 16-bit tpid, 32-bit id, 8-bit cnt, bind
                        // bit.
                        this.itm = new PackUpItemInfo();
                        this.itm.tpid = buff.read_uint(16);
                        this.itm.id = buff.read_uint(32);
                        this.itm.cnt = buff.read_uint(8);
                        this.itm.bnd = buff.read_bool();
                        // Up to 7 pkgs from a 3-bit count, each a 32-bit val and a name.
                        if (buff.read_bits_available() >= 3)
                        {
                            i = buff.read_uint(3);
                            this.itm.pkgs = new List<Pkgs>();
                            y = 0;
                            while (y < i)
                            {
                                Pkgs pkgs = new Pkgs();
                                pkgs.val = buff.read_uint(32);
                                pkgs.name = buff.read_str();
                                this.itm.pkgs.Add(pkgs);
                                y++;
                            }
                        }
                        break;
                    }
                case (20):
                    break;
                case (21):
                    break;
                case (26):
                    {
                        // 4-bit subtp; throughout tp 26, id, line and line_lvl take 12 bits each.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                if (buff.read_bits_available() >= 8)
                                {
                                    // Up to 255 entries; the local named education hides the field
                                    // inside the loop, so this.education names the list.
                                    i = buff.read_uint(8);
                                    this.education = new List<education>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        education education = new education();
                                        education.id = buff.read_uint(12);
                                        education.line = buff.read_uint(12);
                                        education.line_lvl = buff.read_uint(12);
                                        education.expire = buff.read_uint(32);
                                        this.education.Add(education);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 2)
                            {
                                // res is 1 bit, so 0 or 1, then five optional fields: id, line,
                                // line_lvl, expire and losecnt.
                                this.res = (int)buff.read_uint(1);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.id = buff.read_uint(12);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.line = buff.read_uint(12);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.line_lvl = buff.read_uint(12);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.expire = buff.read_uint(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.losecnt = buff.read_uint(8);
                                }
                            }
                            else if (this.subtp == 3)
                            {
                                // Subtps 3, 4, 6, 7, 8 and 9 share one layout: id, line, line_lvl,
                                // an is_active bit and an optional 24-bit cid.
                                this.id = buff.read_uint(12);
                                this.line = buff.read_uint(12);
                                this.line_lvl = buff.read_uint(12);
                                this.is_active = buff.read_bool();
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.cid = buff.read_uint(24);
                                }
                            }
                            else if (this.subtp == 4)
                            {
                                this.id = buff.read_uint(12);
                                this.line = buff.read_uint(12);
                                this.line_lvl = buff.read_uint(12);
                                this.is_active = buff.read_bool();
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.cid = buff.read_uint(24);
                                }
                            }
                            else if (this.subtp == 5)
                            {
                                // Subtp 5 replaces del_education with up to 255 entries in the
                                // layout of subtp 1.
                                if (buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.del_education = new List<del_education>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        del_education del_education = default(del_education);
                                        del_education.id = buff.read_uint(12);
                                        del_education.line = buff.read_uint(12);
                                        del_education.line_lvl = buff.read_uint(12);
                                        del_education.expire = buff.read_uint(32);
                                        this.del_education.Add(del_education);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 6)
                            {
                                this.id = buff.read_uint(12);
                                this.line = buff.read_uint(12);
                                this.line_lvl = buff.read_uint(12);
                                this.is_active = buff.read_bool();
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.cid = buff.read_uint(24);
                                }
                            }
                            else if (this.subtp == 7)
                            {
                                this.id = buff.read_uint(12);
                                this.line = buff.read_uint(12);
                                this.line_lvl = buff.read_uint(12);
                                this.is_active = buff.read_bool();
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.cid = buff.read_uint(24);
                                }
                            }
                            else if (this.subtp == 8)
                            {
                                this.id = buff.read_uint(12);
                                this.line = buff.read_uint(12);
                                this.line_lvl = buff.read_uint(12);
                                this.is_active = buff.read_bool();
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.cid = buff.read_uint(24);
                                }
                            }
                            else if (this.subtp == 9)
                            {
                                this.id = buff.read_uint(12);
                                this.line = buff.read_uint(12);
                                this.line_lvl = buff.read_uint(12);
                                this.is_active = buff.read_bool();
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.cid = buff.read_uint(24);
                                }
                            }
                            else if (this.subtp == 10)
                            {
                                // edu_evo is replaced before its flag is read, so a cleared flag
                                // leaves an empty list instead of the old one.
                                this.edu_evo = new List<msg_edu_evo>();
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    // Up to 255 entries of a 12-bit id and 8-bit losecnt; the
                                    // count follows the flag with no further bit test.
                                    i = buff.read_uint(8);
                                    for (int j = 0; j < i; j++)
                                    {
                                        msg_edu_evo evo = new msg_edu_evo();
                                        evo.id = buff.read_uint(12);
                                        evo.losecnt = buff.read_uint(8);
                                        this.edu_evo.Add(evo);
                                    }
                                }
                            }
                            else if (this.subtp == 11)
                            {
                                // Subtp 11: 12-bit id and 4-bit auto.
                                this.id = buff.read_uint(12);
                                this.auto = buff.read_uint(4);
                            }
                        }
                    }
                    break;
                case (27):
                    break;
                case (28):
                    {
                        // 4-bit subtp for tp 28.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: 12-bit worldlvl (0 to 4095).
                                this.worldlvl = buff.read_uint(12);
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: level_iid, an optional single mon, then an optional
                                // list; both use 16-bit ids and a 32-bit respawn_tm.
                                this.level_iid = buff.read_uint(14);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    // mon is replaced only when its flag is 1; otherwise the
                                    // earlier mon stays.
                                    this.mon = new monC();
                                    this.mon.mon_id = buff.read_uint(16);
                                    this.mon.mon_iid = buff.read_uint(16);
                                    this.mon.respawn_tm = buff.read_uint(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 8)
                                {
                                    this.mons = new List<monC>();
                                    i = buff.read_uint(8);
                                    y = 0;
                                    while (y < i)
                                    {
                                        monC mon = new monC();
                                        mon.mon_id = buff.read_uint(16);
                                        mon.mon_iid = buff.read_uint(16);
                                        mon.respawn_tm = buff.read_uint(32);
                                        this.mons.Add(mon);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 3)
                            {
                                // Subtps 3 and 4 both carry the 12-bit level_plys_cnt.
                                this.level_plys_cnt = buff.read_uint(12);
                            }
                            else if (this.subtp == 4)
                            {
                                this.level_plys_cnt = buff.read_uint(12);
                            }
                            else if (this.subtp == 5)
                            {
                                // Subtp 5: same shape as subtp 2, with hp_per as the 32-bit value.
                                this.level_iid = buff.read_uint(14);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.mon = new monC();
                                    this.mon.mon_id = buff.read_uint(16);
                                    this.mon.mon_iid = buff.read_uint(16);
                                    this.mon.hp_per = buff.read_uint(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 8)
                                {
                                    this.mons = new List<monC>();
                                    i = buff.read_uint(8);
                                    y = 0;
                                    while (y < i)
                                    {
                                        monC mon = new monC();
                                        mon.mon_id = buff.read_uint(16);
                                        mon.mon_iid = buff.read_uint(16);
                                        mon.hp_per = buff.read_uint(32);
                                        this.mons.Add(mon);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 6)
                            {
                                // Subtp 6: up to 255 entries of 16 and 10 bits.
                                if (buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.awdact_killmon = new List<km>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        km km = default(km);
                                        km.monid = buff.read_uint(16);
                                        km.cnt = buff.read_uint(10);
                                        this.awdact_killmon.Add(km);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 7)
                            {
                                // Subtp 7: four optional dictionaries, each a flag, an 8-bit count
                                // and entries of 16-bit tpid and 10-bit left_cnt, then an optional
                                // market_data.
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.bndsell = new Dictionary<uint, sell>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        sell bndItem = new sell();
                                        bndItem.tpid = buff.read_uint(16);
                                        bndItem.left_cnt = buff.read_uint(10);
                                        // Indexing rather than Add means a repeated tpid
                                        // overwrites instead of throwing. Example: entries (5, 3)
                                        // then (5, 1) leave one key 5 with left_cnt 1.
                                        this.bndsell[bndItem.tpid] = bndItem;
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.sell = new Dictionary<uint, sell>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        sell sellItem = new sell();
                                        sellItem.tpid = buff.read_uint(16);
                                        sellItem.left_cnt = buff.read_uint(10);
                                        this.sell[sellItem.tpid] = sellItem;
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.clan = new Dictionary<uint, sell>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        sell clanItem = new sell();
                                        clanItem.tpid = buff.read_uint(16);
                                        clanItem.left_cnt = buff.read_uint(10);
                                        this.clan[clanItem.tpid] = clanItem;
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.hsell = new Dictionary<uint, sell>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        sell hsellItem = new sell();
                                        hsellItem.tpid = buff.read_uint(16);
                                        hsellItem.left_cnt = buff.read_uint(10);
                                        this.hsell[hsellItem.tpid] = hsellItem;
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.market_data = new market_data();
                                    this.market_data.mk_type = buff.read_uint(4);
                                    this.market_data.tpid = buff.read_uint(16);
                                    this.market_data.left_cnt = buff.read_uint(10);
                                }
                            }
                            else if (this.subtp == 8)
                            {
                                // Subtp 8: the count is read when more than 8 bits remain, then up
                                // to 255 values of 16 bits.
                                if (buff.read_bits_available() > 8)
                                {
                                    i = buff.read_uint(8);
                                    this.mis_tar = new List<uint>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        this.mis_tar.Add(buff.read_uint(16));
                                        y++;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case (29):
                    {
                        // 4-bit subtp for tp 29.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: 12-bit ltpid and 10-bit collect_cnt.
                                this.ltpid = buff.read_uint(12);
                                this.collect_cnt = buff.read_uint(10);
                            }
                            else if (this.subtp == 2)
                            {
                                this.ltpid = buff.read_uint(12);
                                // pt in 14 bits (0 to 16383).
                                this.pt = buff.read_uint(14);
                            }
                            else if (this.subtp == 3)
                            {
                                // Subtp 3: chapter and idx in 6 bits each, is_enter, then maxidx
                                // in 6 bits.
                                this.chapter = buff.read_uint(6);
                                this.idx = buff.read_uint(6);
                                this.is_enter = buff.read_bool();
                                this.maxidx = buff.read_uint(6);
                            }
                            else if (this.subtp == 4)
                            {
                                // Subtp 4: resets left and to buy, 6 bits each.
                                this.reset_cnt = buff.read_uint(6);
                                this.can_buy_reset_cnt = buff.read_uint(6);
                            }
                            else if (this.subtp == 5)
                            {
                                // Subtp 5: two 2-bit values.
                                this.shield_matk_skill = buff.read_uint(2);
                                this.shield_hp_item = buff.read_uint(2);
                            }
                            else if (this.subtp == 6)
                            {
                                // Subtp 6: 24-bit cid and 16-bit add_gen_cd.
                                this.cid = buff.read_uint(24);
                                this.add_gen_cd = buff.read_uint(16);
                            }
                            else if (this.subtp == 7)
                            {
                                // Subtp 7: an optional error block, then two optional trade-count
                                // lists.
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    // The error block holds a signed 16-bit trade_error, 24-bit
                                    // cid, 16-bit tpid and 10-bit can_trade_cnt.
                                    this.trade_error = buff.read_int(16);
                                    this.cid = buff.read_uint(24);
                                    this.tpid = buff.read_uint(16);
                                    this.can_trade_cnt = buff.read_uint(10);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.self_trade_to_other_cnt_data = new List<trade_to_cnt_data>();
                                    // Each list's 10-bit count (up to 1023) follows its flag with
                                    // no further bit test.
                                    i = buff.read_uint(10);
                                    y = 0;
                                    while (y < i)
                                    {
                                        trade_to_cnt_data selfToOther = new trade_to_cnt_data();
                                        selfToOther.tpid = buff.read_uint(16);
                                        selfToOther.can_trade_cnt = buff.read_uint(10);
                                        this.self_trade_to_other_cnt_data.Add(selfToOther);
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.other_trade_to_self_cnt_data = new List<trade_to_cnt_data>();
                                    i = buff.read_uint(10);
                                    y = 0;
                                    while (y < i)
                                    {
                                        trade_to_cnt_data otherToSelf = new trade_to_cnt_data();
                                        otherToSelf.tpid = buff.read_uint(16);
                                        otherToSelf.can_trade_cnt = buff.read_uint(10);
                                        this.other_trade_to_self_cnt_data.Add(otherToSelf);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 8)
                            {
                                // Subtp 8: four reset bools, each behind its own presence bit.
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.is_reset_dmis = buff.read_bool();
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.is_reset_rmis = buff.read_bool();
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.is_reset_signday = buff.read_bool();
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.is_reset_level = buff.read_bool();
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    // Up to 31 shares: 4-bit tp, 8-bit cntleft and buycnt,
                                    // optional 8-bit costbuycnt.
                                    i = buff.read_uint(5);
                                    this.lvlshare = new List<msg_lvlshare>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_lvlshare share = new msg_lvlshare();
                                        share.tp = buff.read_uint(4);
                                        share.cntleft = buff.read_uint(8);
                                        share.buycnt = buff.read_uint(8);
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            share.costbuycnt = (int)buff.read_uint(8);
                                        }
                                        this.lvlshare.Add(share);
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    // Up to 255 entries; each starts with a 15-bit misid (up to
                                    // 32767), then optional parts.
                                    this.misacept = new List<misacept>();
                                    i = buff.read_uint(8);
                                    y = 0;
                                    while (y < i)
                                    {
                                        misacept misacept = new misacept();
                                        misacept.misid = buff.read_uint(15);
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            misacept.cntleft = buff.read_uint(7);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            misacept.km = new List<km>();
                                            // x and z are reused for both inner lists, each up to
                                            // 15 entries from a 4-bit count.
                                            x = buff.read_uint(4);
                                            z = 0;
                                            while (z < x)
                                            {
                                                km km2 = default(km);
                                                km2.monid = buff.read_uint(16);
                                                // Entries here carry a 16-bit monid and 9-bit cnt (0
                                                // to 511); the colm list below uses 8 bits for cnt.
                                                km2.cnt = buff.read_uint(9);
                                                misacept.km.Add(km2);
                                                z++;
                                            }
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            misacept.colm = new List<colm>();
                                            x = buff.read_uint(4);
                                            z = 0;
                                            while (z < x)
                                            {
                                                colm colm = default(colm);
                                                colm.monid = buff.read_uint(16);
                                                colm.cnt = buff.read_uint(8);
                                                misacept.colm.Add(colm);
                                                z++;
                                            }
                                        }
                                        // Optional kp and pzkp (7 bits each), pzckp (1 bit) and
                                        // fintm (32 bits) close the entry.
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            misacept.kp = buff.read_uint(7);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            misacept.pzkp = buff.read_uint(7);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            misacept.pzckp = buff.read_uint(1);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            misacept.fintm = buff.read_uint(32);
                                        }
                                        this.misacept.Add(misacept);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 9)
                            {
                                // Subtp 9: a single bool.
                                this.need_marry_trans = buff.read_bool();
                            }
                        }
                    }
                    break;
                case (30):
                    {
                        // 4-bit subtp for tp 30.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1 reads what writebyte's tp 30 subtp 1 writes.
                                this.reset_cnt = buff.read_uint(6);
                                this.can_buy_reset_cnt = buff.read_uint(6);
                            }
                            else if (this.subtp == 2)
                            {
                                this.chapter = buff.read_uint(6);
                                this.idx = buff.read_uint(6);
                                this.is_enter = buff.read_bool();
                                this.reset_cnt = buff.read_uint(6);
                            }
                            else if (this.subtp == 3)
                            {
                                // Subtp 3: reset_cnt, gold, exp cast to int, then idx and chapter.
                                this.reset_cnt = buff.read_uint(6);
                                this.gold = buff.read_uint(32);
                                this.exp = (int)buff.read_uint(32);
                                this.idx = buff.read_uint(6);
                                this.chapter = buff.read_uint(6);
                                // Items then equipment, each with a 10-bit count; writebyte sends
                                // a zero equipment count.
                                if (buff.read_bits_available() >= 10)
                                {
                                    i = buff.read_uint(10);
                                    this.itms = new List<msg_itm>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_itm itmInfo = new msg_itm();
                                        itmInfo.id = buff.read_uint(16);
                                        itmInfo.cnt = buff.read_uint(12);
                                        this.itms.Add(itmInfo);
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() >= 10)
                                {
                                    i = buff.read_uint(10);
                                    this.eqp = new List<msg_eqp>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_eqp eqp = new msg_eqp();
                                        eqp.id = buff.read_uint(16);
                                        this.eqp.Add(eqp);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 4)
                            {
                                // Subtp 4: a signed 2-bit res.
                                this.res = buff.read_int(2);
                            }
                        }
                    }
                    break;
                case (31):
                    {
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: 8-bit level, 32-bit points and up to 63 awards.
                                this.pet_breeder_lvl = buff.read_uint(8);
                                this.pet_breeder_pt = buff.read_uint(32);
                                if (buff.read_bits_available() >= 6)
                                {
                                    this.pet_breeder_awd = new List<msg_pet_breeder_awd>();
                                    i = buff.read_uint(6);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_pet_breeder_awd breederAwd = new msg_pet_breeder_awd();
                                        breederAwd.level = buff.read_uint(6);
                                        breederAwd.awd = buff.read_uint(2);
                                        this.pet_breeder_awd.Add(breederAwd);
                                        y++;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case (32):
                    {
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: can_unlock bit, signed 10-bit unlock_idx, 32-bit
                                // unlock_tm.
                                this.can_unlock = buff.read_bool();
                                this.unlock_idx = buff.read_int(10);
                                this.unlock_tm = buff.read_uint(32);
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: signed 2-bit res, then the same three fields behind one
                                // presence bit.
                                this.res = buff.read_int(2);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.can_unlock = buff.read_bool();
                                    this.unlock_idx = buff.read_int(10);
                                    this.unlock_tm = buff.read_uint(32);
                                }
                            }
                        }
                    }
                    break;
                case (33):
                    {
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: finish time, ltpid, level_iid, 4-bit diff_lvl and join
                                // time.
                                this.lvl_fin_tm = buff.read_uint(32);
                                this.ltpid = buff.read_uint(12);
                                this.level_iid = buff.read_uint(14);
                                this.diff_lvl = buff.read_uint(4);
                                this.join_tm = buff.read_uint(32);
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: up to 1023 killers, keyed by monid.
                                if (buff.read_bits_available() >= 10)
                                {
                                    i = buff.read_uint(10);
                                    this.k_boss = new Dictionary<uint, msg_k_boss>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_k_boss boss = new msg_k_boss();
                                        boss.monid = buff.read_uint(16);
                                        boss.cid = buff.read_uint(24);
                                        boss.name = buff.read_str();
                                        // A repeated monid keeps the last killer read.
                                        this.k_boss[boss.monid] = boss;
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 3)
                            {
                                // Subtp 3: the two trade-count lists, read as in tp 29 subtp 7.
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.self_trade_to_other_cnt_data = new List<trade_to_cnt_data>();
                                    i = buff.read_uint(10);
                                    y = 0;
                                    while (y < i)
                                    {
                                        trade_to_cnt_data selfToOther = new trade_to_cnt_data();
                                        selfToOther.tpid = buff.read_uint(16);
                                        selfToOther.can_trade_cnt = buff.read_uint(10);
                                        this.self_trade_to_other_cnt_data.Add(selfToOther);
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.other_trade_to_self_cnt_data = new List<trade_to_cnt_data>();
                                    i = buff.read_uint(10);
                                    y = 0;
                                    while (y < i)
                                    {
                                        trade_to_cnt_data otherToSelf = new trade_to_cnt_data();
                                        otherToSelf.tpid = buff.read_uint(16);
                                        otherToSelf.can_trade_cnt = buff.read_uint(10);
                                        this.other_trade_to_self_cnt_data.Add(otherToSelf);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 5)
                            {
                            }
                            else if (this.subtp == 6)
                            {
                                // Subtp 6: three 16-bit counts cast to int, so each lands between
                                // 0 and 65535.
                                this.daily_arena_win_cnt = (int)buff.read_uint(16);
                                this.daily_enter_arena_cnt = (int)buff.read_uint(16);
                                this.daily_arena_max_cwin = (int)buff.read_uint(16);
                            }
                        }
                    }
                    break;
                case (34):
                    {
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: 12-bit frm_iid, then a fresh cross with a 14-bit
                                // cross_id, 32-bit tm and 14-bit to_x and to_y.
                                this.frm_iid = buff.read_uint(12);
                                this.cross = new cross();
                                this.cross.cross_id = buff.read_uint(14);
                                this.cross.tm = buff.read_uint(32);
                                this.cross.to_x = buff.read_uint(14);
                                this.cross.to_y = buff.read_uint(14);
                            }
                            else if (this.subtp == 2)
                            {
                                this.frm_iid = buff.read_uint(12);
                                // Subtp 2: frm_iid and a 4-bit error.
                                this.error = buff.read_uint(4);
                            }
                        }
                    }
                    break;
                case (35):
                    {
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: check_tm and kick_tm, each optional and 32 bits.
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.check_tm = buff.read_uint(32);
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.kick_tm = buff.read_uint(32);
                                }
                            }
                        }
                    }
                    break;
                case (36):
                    break;
                case (38):
                    {
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: gold and exp in 32 bits, 6-bit fin_cnt.
                                this.gold = buff.read_uint(32);
                                this.exp = (int)buff.read_uint(32);
                                this.fin_cnt = buff.read_uint(6);
                                // Items (10-bit count, 16-bit id, 12-bit cnt), then equipment,
                                // each replaced only when 10 bits remain.
                                if (buff.read_bits_available() >= 10)
                                {
                                    this.itms = new List<msg_itm>();
                                    i = buff.read_uint(10);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_itm itmInfo = new msg_itm();
                                        itmInfo.id = buff.read_uint(16);
                                        itmInfo.cnt = buff.read_uint(12);
                                        this.itms.Add(itmInfo);
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() >= 10)
                                {
                                    this.eqp = new List<msg_eqp>();
                                    i = buff.read_uint(10);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_eqp eqp = new msg_eqp();
                                        eqp.id = buff.read_uint(16);
                                        this.eqp.Add(eqp);
                                        y++;
                                    }
                                }
                                // ltpid and diff_lvl are read without a test, then cntleft and
                                // buy_cnt together behind one bit.
                                this.ltpid = buff.read_uint(12);
                                this.diff_lvl = buff.read_uint(4);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.cntleft = buff.read_uint(6);
                                    this.buy_cnt = buff.read_uint(6);
                                }
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: a signed 2-bit res.
                                this.res = buff.read_int(2);
                            }
                            else if (this.subtp == 3)
                            {
                                // Subtp 3: the items alone, in subtp 1's layout.
                                if (buff.read_bits_available() >= 10)
                                {
                                    this.itms = new List<msg_itm>();
                                    i = buff.read_uint(10);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_itm itmInfo = new msg_itm();
                                        itmInfo.id = buff.read_uint(16);
                                        itmInfo.cnt = buff.read_uint(12);
                                        this.itms.Add(itmInfo);
                                        y++;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case (39):
                    {
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: 16-bit tpid and limit_price.
                                this.tpid = buff.read_uint(16);
                                this.limit_price = buff.read_uint(16);
                            }
                        }
                    }
                    break;
                case (40):
                    {
                        // Up to 31 days; each day's string is read before its inner list.
                        if (buff.read_bits_available() >= 5)
                        {
                            i = buff.read_uint(5);
                            this.data_lst = new List<msg_data_lst>();
                            y = 0;
                            while (y < i)
                            {
                                msg_data_lst dataItem = new msg_data_lst();
                                dataItem.day = buff.read_str();
                                // An inner list is built only when 5 bits remain; otherwise the
                                // new day object's list is left unset.
                                if (buff.read_bits_available() >= 5)
                                {
                                    dataItem.can_get_lst = new List<msg_can_get_lst>();
                                    x = buff.read_uint(5);
                                    z = 0;
                                    while (z < x)
                                    {
                                        msg_can_get_lst canGet = new msg_can_get_lst();
                                        canGet.tp = buff.read_uint(10);
                                        canGet.cnt = buff.read_uint(3);
                                        dataItem.can_get_lst.Add(canGet);
                                        z++;
                                    }
                                }
                                this.data_lst.Add(dataItem);
                                y++;
                            }
                        }
                    }
                    break;
                case (41):
                    {
                        // tp 41 has no subtp or guard: 5, 3 and 2 bits.
                        this.exp_tp = buff.read_uint(5);
                        this.cost_tp = buff.read_uint(3);
                        this.res = (int)buff.read_uint(2);
                        break;
                    }
                case (42):
                    break;
                case (43):
                    {
                        // The 3-bit subtp is read only when more than 3 bits remain.
                        if (buff.read_bits_available() > 3)
                        {
                            subtp = buff.read_uint(3);
                            if (subtp == 1)
                            {
                                // Subtp 1: fixed fields, then a log list with an 8-bit count.
                                this.cur_gate = buff.read_uint(3);
                                this.cur_step = buff.read_uint(10);
                                this.mov_to_step = buff.read_uint(10);
                                this.next_throw_tm = buff.read_uint(32);
                                this.bndyb_buy_cnt = buff.read_uint(4);
                                this.richman_leftcnt = buff.read_uint(8);
                                if (buff.read_bits_available() >= 8)
                                {
                                    i = buff.read_uint(8);
                                    this.richmanlog = new List<msg_richmanlog>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_richmanlog log = new msg_richmanlog();
                                        // Each log has four optional values in 24 or 3 bits, in
                                        // the order gld, crossawd, yb, bndyb, then two optional
                                        // lists of up to 31 items and equipment.
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            log.gld = (int)buff.read_uint(24);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            log.crossawd = (int)buff.read_uint(3);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            log.yb = (int)buff.read_uint(24);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            log.bndyb = (int)buff.read_uint(24);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 5)
                                        {
                                            x = buff.read_uint(5);
                                            log.itm = new List<BaseItemInfo>();
                                            z = 0;
                                            while (z < x)
                                            {
                                                BaseItemInfo logItm = new BaseItemInfo();
                                                // Log items carry a 16-bit id and 12-bit cnt;
                                                // equipment a 16-bit id and 5-bit flvl.
                                                logItm.id = buff.read_uint(16);
                                                logItm.cnt = buff.read_uint(12);
                                                log.itm.Add(logItm);
                                                z++;
                                            }
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 5)
                                        {
                                            x = buff.read_uint(5);
                                            log.eqp = new List<EquipInfo>();
                                            z = 0;
                                            while (z < x)
                                            {
                                                EquipInfo equipInfo = new EquipInfo();
                                                equipInfo.id = buff.read_uint(16);
                                                equipInfo.flvl = buff.read_uint(5);
                                                log.eqp.Add(equipInfo);
                                                z++;
                                            }
                                        }
                                        this.richmanlog.Add(log);
                                        y++;
                                    }
                                }
                            }
                            else if (subtp == 2)
                            {
                                // Subtp 2: gate in 4 bits and square in 10.
                                this.cur_gate = buff.read_uint(4);
                                this.cur_step = buff.read_uint(10);
                            }
                            else if (subtp == 3)
                            {
                                this.mov_to_step = buff.read_uint(10);
                                // Subtp 3: target square, then num behind a bit, 0 to 7.
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.num = (int)buff.read_uint(3);
                                }
                            }
                            else if (subtp == 4)
                            {
                                this.next_throw_tm = buff.read_uint(32);
                            }
                            else if (subtp == 5)
                            {
                                this.bndyb_buy_cnt = buff.read_uint(4);
                            }
                            else if (subtp == 6)
                            {
                                this.richman_leftcnt = buff.read_uint(8);
                            }
                            else if (subtp == 7)
                            {
                                // Subtp 7: up to 7 logs from a 3-bit count, with the optional
                                // values in the order gld, yb, crossawd, bndyb, unlike subtp 1.
                                if (buff.read_bits_available() >= 3)
                                {
                                    i = buff.read_uint(3);
                                    this.richmanlog = new List<msg_richmanlog>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_richmanlog log = new msg_richmanlog();
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            log.gld = (int)buff.read_uint(24);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            log.yb = (int)buff.read_uint(24);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            log.crossawd = (int)buff.read_uint(3);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            log.bndyb = (int)buff.read_uint(24);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 5)
                                        {
                                            x = buff.read_uint(5);
                                            log.itm = new List<BaseItemInfo>();
                                            z = 0;
                                            while (z < x)
                                            {
                                                BaseItemInfo logItm = new BaseItemInfo();
                                                logItm.id = buff.read_uint(16);
                                                logItm.cnt = buff.read_uint(12);
                                                log.itm.Add(logItm);
                                                z++;
                                            }
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 5)
                                        {
                                            x = buff.read_uint(5);
                                            log.eqp = new List<EquipInfo>();
                                            z = 0;
                                            while (z < x)
                                            {
                                                EquipInfo logEqp = new EquipInfo();
                                                logEqp.id = buff.read_uint(16);
                                                logEqp.flvl = buff.read_uint(5);
                                                log.eqp.Add(logEqp);
                                                z++;
                                            }
                                        }
                                        this.richmanlog.Add(log);
                                        y++;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case (44):
                    {
                        // The subtp is read when more than 3 bits remain; subtp 1 then carries
                        // llid, ltpid and add_time_s.
                        if (buff.read_bits_available() > 3)
                        {
                            subtp = buff.read_uint(3);
                            if (subtp == 1)
                            {
                                this.llid = buff.read_uint(14);
                                this.ltpid = buff.read_uint(12);
                                this.add_time_s = buff.read_uint(32);
                            }
                        }
                    }
                    break;
                case (45):
                    {
                        // Two optional shields, each made fresh when its bit is 1: line and
                        // line_lvl in 7 bits, pt in 32.
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            this.pro_shield = new msg_pro_shield();
                            this.pro_shield.line = buff.read_uint(7);
                            this.pro_shield.line_lvl = buff.read_uint(7);
                            this.pro_shield.pt = buff.read_uint(32);
                        }
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            this.iron_shield = new msg_pro_shield();
                            this.iron_shield.line = buff.read_uint(7);
                            this.iron_shield.line_lvl = buff.read_uint(7);
                            this.iron_shield.pt = buff.read_uint(32);
                        }
                        break;
                    }
                case (46):
                    break;
                case (47):
                    {
                        // Up to 31 rows of cid, name, dmg and an optional 4-bit carr.
                        if (buff.read_bits_available() >= 5)
                        {
                            x = buff.read_uint(5);
                            this.ply_fun_list = new List<msg_ply_fun_list>();
                            z = 0;
                            while (z < x)
                            {
                                msg_ply_fun_list fun = new msg_ply_fun_list();
                                fun.cid = buff.read_uint(32);
                                fun.name = buff.read_str();
                                fun.dmg = buff.read_uint(32);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    fun.carr = (int)buff.read_uint(4);
                                }
                                this.ply_fun_list.Add(fun);
                                z++;
                            }
                        }
                        // self_dmg follows the list with no test, then optional self_cid, result
                        // and bslvl.
                        this.self_dmg = buff.read_uint(32);
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            this.self_cid = (int)buff.read_uint(32);
                        }
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            // The new Variant is replaced at once by the bool, which reaches the
                            // field through Cross.Variant's conversion from bool.
                            this.result = new Cross.Variant();
                            this.result = buff.read_bool();
                        }
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            this.bslvl = buff.read_bool();
                        }
                        break;
                    }
                case (48):
                    {
                        // The flag is read first and the 3-bit subtp only if it is 1 and 3 bits
                        // remain; a cleared flag goes straight to the optional res.
                        if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 3)
                        {
                            this.subtp = buff.read_uint(3);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: lvl in 5 bits, pos 7, tcnt 8, cnt 3, then optional
                                // lvl_up and up to 7 awards of 8 bits.
                                this.lvl = (int)buff.read_uint(5);
                                this.pos = buff.read_uint(7);
                                this.tcnt = buff.read_uint(8);
                                this.cnt = buff.read_uint(3);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.lvl_up = new Cross.Variant();
                                    this.lvl_up = buff.read_bool();
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 3)
                                {
                                    this.chess_awds = new List<uint>();
                                    i = buff.read_uint(3);
                                    y = 0;
                                    while (y < i)
                                    {
                                        this.chess_awds.Add(buff.read_uint(8));
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: 3-bit step, up to 7 awards, and an optional lvl that
                                // here takes 3 bits.
                                this.step = buff.read_uint(3);
                                if (buff.read_bits_available() >= 3)
                                {
                                    this.chessawd = new List<uint>();
                                    i = buff.read_uint(3);
                                    y = 0;
                                    while (y < i)
                                    {
                                        this.chessawd.Add(buff.read_uint(8));
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.lvl = (int)buff.read_uint(3);
                                }
                            }
                            else if (this.subtp == 3)
                            {
                                this.add_chess_cnt = buff.read_uint(3);
                            }
                        }
                        // The trailing res is read for tp 48 whatever happened above, as 16
                        // unsigned bits cast to int.
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            this.res = (int)buff.read_uint(16);
                        }
                        break;
                    }
                case (57):
                    {
                        // 3-bit subtp for tp 57.
                        if (buff.read_bits_available() >= 3)
                        {
                            this.subtp = buff.read_uint(3);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: two answer lists of up to 31 entries, each a 32-bit id,
                                // 3-bit flag and optional exp.
                                if (buff.read_bits_available() >= 5)
                                {
                                    i = buff.read_uint(5);
                                    this.answer_list = new List<msg_answer_list>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_answer_list answer = new msg_answer_list();
                                        answer.id = buff.read_uint(32);
                                        answer.flag = buff.read_uint(3);
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            answer.exp = (int)buff.read_uint(32);
                                        }
                                        this.answer_list.Add(answer);
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() >= 5)
                                {
                                    i = buff.read_uint(5);
                                    this.sec_answer_list = new List<msg_answer_list>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_answer_list secAnswer = new msg_answer_list();
                                        secAnswer.id = buff.read_uint(32);
                                        secAnswer.flag = buff.read_uint(3);
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            secAnswer.exp = (int)buff.read_uint(32);
                                        }
                                        this.sec_answer_list.Add(secAnswer);
                                        y++;
                                    }
                                }
                                // start_tm is read signed here but unsigned and cast in subtp 2.
                                this.start_tm = buff.read_int(32);
                                this.awd_flag = buff.read_uint(3);
                            }
                            else if (this.subtp == 2)
                            {
                                this.start_tm = (int)buff.read_uint(32);
                            }
                            else if (this.subtp == 3)
                            {
                                // Subtp 3: 2-bit answertype, 32-bit id, 3-bit flag, exp cast to
                                // int.
                                this.answertype = buff.read_uint(2);
                                this.id = buff.read_uint(32);
                                this.flag = buff.read_uint(3);
                                this.exp = (int)buff.read_uint(32);
                            }
                            else if (this.subtp == 4)
                            {
                                // Subtp 4: signed 16-bit res.
                                this.res = buff.read_int(16);
                            }
                        }
                    }
                    break;
                case (58):
                    {
                        // tp 58: 24-bit cid, name, 20-bit clid and clan name, with no guard.
                        this.cid = buff.read_uint(24);
                        this.name = buff.read_str();
                        this.clid = buff.read_uint(20);
                        this.clan_name = buff.read_str();
                        break;
                    }
                case (59):
                    {
                        // tp 59: the 24-bit cid alone.
                        this.cid = buff.read_uint(24);
                        break;
                    }
                case (63):
                    {
                        // 2-bit subtp; subtp 1 with 5 bits left gives up to 31 entries, each
                        // ltpid, optm and endtm in 32 bits.
                        if (buff.read_bits_available() >= 2)
                        {
                            this.subtp = buff.read_uint(2);
                            if (this.subtp == 1 && buff.read_bits_available() >= 5)
                            {
                                this.level_info = new List<msg_level_info>();
                                i = buff.read_uint(5);
                                y = 0;
                                while (y < i)
                                {
                                    msg_level_info levelInfo = new msg_level_info();
                                    levelInfo.ltpid = buff.read_uint(32);
                                    levelInfo.optm = buff.read_uint(32);
                                    levelInfo.endtm = buff.read_uint(32);
                                    this.level_info.Add(levelInfo);
                                    y++;
                                }
                            }
                        }
                        break;
                    }
                case (64):
                    {
                        // 3-bit subtp for tp 64.
                        if (buff.read_bits_available() >= 3)
                        {
                            this.subtp = buff.read_uint(3);
                            if (this.subtp == 1)
                            {
                                // Subtps 1 and 3 read the same list: up to 15 entries of 8-bit
                                // lvl, 20-bit exp and 4-bit nobtp.
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.nob_break = new List<msg_nob_break>();
                                    i = buff.read_uint(4);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_nob_break item = new msg_nob_break();
                                        item.lvl = buff.read_uint(8);
                                        item.exp = buff.read_uint(20);
                                        item.nobtp = buff.read_uint(4);
                                        this.nob_break.Add(item);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: one entry's three fields into lvl, exp and nobtp.
                                this.lvl = (int)buff.read_uint(8);
                                this.exp = (int)buff.read_uint(20);
                                this.nobtp = buff.read_uint(4);
                            }
                            else if (this.subtp == 3)
                            {
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.nob_break = new List<msg_nob_break>();
                                    i = buff.read_uint(4);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_nob_break nobBreak = new msg_nob_break();
                                        nobBreak.lvl = buff.read_uint(8);
                                        nobBreak.exp = buff.read_uint(20);
                                        nobBreak.nobtp = buff.read_uint(4);
                                        this.nob_break.Add(nobBreak);
                                        y++;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case (72):
                    {
                        // 3-bit subtp for tp 72.
                        if (buff.read_bits_available() >= 3)
                        {
                            this.subtp = buff.read_uint(3);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: 8-bit id and isgot, then the questions and the award
                                // items.
                                this.id = buff.read_uint(8);
                                this.isgot = buff.read_bool();
                                if (buff.read_bits_available() >= 6)
                                {
                                    this.ques = new List<msg_ques>();
                                    i = buff.read_uint(6);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_ques ques = new msg_ques();
                                        ques.id = buff.read_uint(6);
                                        ques.title = buff.read_str();
                                        ques.multi = buff.read_uint(2);
                                        // A question's answers are read only when 3 bits remain;
                                        // each is a 3-bit id, option string and 10-bit per.
                                        if (buff.read_bits_available() >= 3)
                                        {
                                            ques.answer = new List<msg_ques_answer>();
                                            x = buff.read_uint(3);
                                            z = 0;
                                            while (z < x)
                                            {
                                                msg_ques_answer answer = new msg_ques_answer();
                                                answer.id = buff.read_uint(3);
                                                answer.option = buff.read_str();
                                                answer.per = buff.read_uint(10);
                                                ques.answer.Add(answer);
                                                z++;
                                            }
                                        }
                                        this.ques.Add(ques);
                                        y++;
                                    }
                                }
                                // Up to 7 award items, each a 16-bit id, 12-bit cnt and optional
                                // 2-bit bnd.
                                if (buff.read_bits_available() >= 3)
                                {
                                    i = buff.read_uint(3);
                                    this.ques_itm = new List<msg_itm>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_itm quesItm = new msg_itm();
                                        quesItm.id = buff.read_uint(16);
                                        quesItm.cnt = buff.read_uint(12);
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            quesItm.bnd = (int)buff.read_uint(2);
                                        }
                                        this.ques_itm.Add(quesItm);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 2)
                            {
                            }
                            else if (this.subtp == 3)
                            {
                                // Subtp 3: id and questions as in subtp 1, without isgot or the
                                // awards.
                                this.id = buff.read_uint(8);
                                if (buff.read_bits_available() >= 6)
                                {
                                    this.ques = new List<msg_ques>();
                                    i = buff.read_uint(6);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_ques ques = new msg_ques();
                                        ques.id = buff.read_uint(6);
                                        ques.title = buff.read_str();
                                        ques.multi = buff.read_uint(2);
                                        if (buff.read_bits_available() >= 3)
                                        {
                                            ques.answer = new List<msg_ques_answer>();
                                            x = buff.read_uint(3);
                                            z = 0;
                                            while (z < x)
                                            {
                                                msg_ques_answer answer = new msg_ques_answer();
                                                answer.id = buff.read_uint(3);
                                                answer.option = buff.read_str();
                                                answer.per = buff.read_uint(10);
                                                ques.answer.Add(answer);
                                                z++;
                                            }
                                        }
                                        this.ques.Add(ques);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 4)
                            {
                                // Subtps 4 and 5 carry the id alone.
                                this.id = buff.read_uint(8);
                            }
                            else if (this.subtp == 5)
                            {
                                this.id = buff.read_uint(8);
                            }
                        }
                    }
                    break;
                case (76):
                    {
                        // 3-bit subtp for tp 76.
                        if (buff.read_bits_available() >= 3)
                        {
                            this.subtp = buff.read_uint(3);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: up to 63 bosses of 16-bit mid and 32-bit cd.
                                if (buff.read_bits_available() >= 6)
                                {
                                    i = buff.read_uint(6);
                                    this.selfboss = new List<msg_selfboss>();
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_selfboss boss = new msg_selfboss();
                                        boss.mid = buff.read_uint(16);
                                        boss.cd = buff.read_uint(32);
                                        this.selfboss.Add(boss);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: one boss into a fresh selfboss_data.
                                this.selfboss_data = new msg_selfboss();
                                this.selfboss_data.mid = buff.read_uint(16);
                                this.selfboss_data.cd = buff.read_uint(32);
                            }
                        }
                    }
                    break;
                case (77):
                    {
                        // tp 77 reads tp 47's row layout into list, then self_dmg and optional
                        // self_cid and result, with no bslvl.
                        if (buff.read_bits_available() >= 5)
                        {
                            this.list = new List<msg_ply_fun_list>();
                            i = buff.read_uint(5);
                            y = 0;
                            while (y < i)
                            {
                                msg_ply_fun_list fun = new msg_ply_fun_list();
                                fun.cid = buff.read_uint(32);
                                fun.name = buff.read_str();
                                fun.dmg = buff.read_uint(32);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    fun.carr = (int)buff.read_uint(4);
                                }
                                this.list.Add(fun);
                                y++;
                            }
                        }
                        this.self_dmg = buff.read_uint(32);
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            this.self_cid = (int)buff.read_uint(32);
                        }
                        if (buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            this.result = new Cross.Variant();
                            this.result = buff.read_bool();
                        }
                    }
                    break;
                case (78):
                    {
                        // 4-bit subtp; subtps 1 to 8 each fill their own list with the same window
                        // layout.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Each list is replaced only when 5 bits remain; a window is an
                                // 8-bit id and 32-bit start and end.
                                if (buff.read_bits_available() >= 5)
                                {
                                    this.app_act_data = new List<msg_app_act>();
                                    i = buff.read_uint(5);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_app_act appAct = new msg_app_act();
                                        appAct.id = buff.read_uint(8);
                                        appAct.starttm = buff.read_uint(32);
                                        appAct.endtm = buff.read_uint(32);
                                        this.app_act_data.Add(appAct);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 2)
                            {
                                if (buff.read_bits_available() >= 5)
                                {
                                    this.hf_act_data = new List<msg_app_act>();
                                    i = buff.read_uint(5);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_app_act hfAct = new msg_app_act();
                                        hfAct.id = buff.read_uint(8);
                                        hfAct.starttm = buff.read_uint(32);
                                        hfAct.endtm = buff.read_uint(32);
                                        this.hf_act_data.Add(hfAct);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 3)
                            {
                                if (buff.read_bits_available() >= 5)
                                {
                                    this.doubleexp = new List<msg_app_act>();
                                    i = buff.read_uint(5);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_app_act doubleExp = new msg_app_act();
                                        doubleExp.id = buff.read_uint(8);
                                        doubleExp.starttm = buff.read_uint(32);
                                        doubleExp.endtm = buff.read_uint(32);
                                        this.doubleexp.Add(doubleExp);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 4)
                            {
                                if (buff.read_bits_available() >= 5)
                                {
                                    this.dropitm = new List<msg_app_act>();
                                    i = buff.read_uint(5);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_app_act dropItm = new msg_app_act();
                                        dropItm.id = buff.read_uint(8);
                                        dropItm.starttm = buff.read_uint(32);
                                        dropItm.endtm = buff.read_uint(32);
                                        this.dropitm.Add(dropItm);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 5)
                            {
                                if (buff.read_bits_available() >= 5)
                                {
                                    this.add_probability = new List<msg_app_act>();
                                    i = buff.read_uint(5);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_app_act addProbability = new msg_app_act();
                                        addProbability.id = buff.read_uint(8);
                                        addProbability.starttm = buff.read_uint(32);
                                        addProbability.endtm = buff.read_uint(32);
                                        this.add_probability.Add(addProbability);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 6)
                            {
                                if (buff.read_bits_available() >= 5)
                                {
                                    this.app_chargeback_data = new List<msg_app_act>();
                                    i = buff.read_uint(5);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_app_act chargeback = new msg_app_act();
                                        chargeback.id = buff.read_uint(8);
                                        chargeback.starttm = buff.read_uint(32);
                                        chargeback.endtm = buff.read_uint(32);
                                        this.app_chargeback_data.Add(chargeback);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 7)
                            {
                                if (buff.read_bits_available() >= 5)
                                {
                                    this.app_cloak_evo = new List<msg_app_act>();
                                    i = buff.read_uint(5);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_app_act cloakEvo = new msg_app_act();
                                        cloakEvo.id = buff.read_uint(8);
                                        cloakEvo.starttm = buff.read_uint(32);
                                        cloakEvo.endtm = buff.read_uint(32);
                                        this.app_cloak_evo.Add(cloakEvo);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 8 && buff.read_bits_available() >= 5)
                            {
                                // Subtp 8 tests for 5 bits in its own condition, with the same
                                // effect.
                                this.app_special = new List<msg_app_act>();
                                i = buff.read_uint(5);
                                y = 0;
                                while (y < i)
                                {
                                    msg_app_act special = new msg_app_act();
                                    special.id = buff.read_uint(8);
                                    special.starttm = buff.read_uint(32);
                                    special.endtm = buff.read_uint(32);
                                    this.app_special.Add(special);
                                    y++;
                                }
                            }
                        }
                    }
                    break;
                case (79):
                    {
                        // 4-bit subtp for tp 79.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: close day, optional ugoal, modelid, open day, the day
                                // list and optional goal, in the order writebyte's subtp 1 writes
                                // them.
                                this.clregtm = buff.read_uint(32);
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.ugoal = new msg_ugoal();
                                    this.ugoal.id = buff.read_uint(32);
                                    // awds is made when its flag is 1 but filled only when 15 bits
                                    // remain, so it can stay empty.
                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                    {
                                        this.ugoal.awds = new List<msg_ugoal_awd>();
                                        if (buff.read_bits_available() >= 15)
                                        {
                                            i = buff.read_uint(15);
                                            // Each stage: 10-bit equal, groups with an 8-bit
                                            // count, optional 8-bit day.
                                            for (int j = 0; j < i; j++)
                                            {
                                                msg_ugoal_awd ugoalAwd = new msg_ugoal_awd();
                                                ugoalAwd.equal = buff.read_uint(10);
                                                if (buff.read_bits_available() >= 8)
                                                {
                                                    uint lenitems = buff.read_uint(8);
                                                    ugoalAwd.items = new List<msg_ugoal_awd_items>();
                                                    for (int k = 0; k < lenitems; k++)
                                                    {
                                                        msg_ugoal_awd_items awdItems = new msg_ugoal_awd_items();
                                                        awdItems.idx = buff.read_uint(8);
                                                        // Each group: 8-bit idx, then items with an 8-bit
                                                        // count.
                                                        if (buff.read_bits_available() >= 8)
                                                        {
                                                            uint leniteml = buff.read_uint(8);
                                                            awdItems.item = new List<msg_ugoal_item>();
                                                            for (int l = 0; l < leniteml; l++)
                                                            {
                                                                msg_ugoal_item awdItem = new msg_ugoal_item();
                                                                awdItem.tpid = buff.read_uint(32);
                                                                awdItem.cnt = buff.read_uint(10);
                                                                // Each item: 32-bit tpid, 10-bit cnt and four
                                                                // optional 4-bit values bnd, sex, camp and carr.
                                                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                {
                                                                    awdItem.bnd = (int)buff.read_uint(4);
                                                                }
                                                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                {
                                                                    awdItem.sex = (int)buff.read_uint(4);
                                                                }
                                                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                {
                                                                    awdItem.camp = (int)buff.read_uint(4);
                                                                }
                                                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                {
                                                                    awdItem.carr = (int)buff.read_uint(4);
                                                                }
                                                                awdItems.item.Add(awdItem);
                                                            }
                                                        }
                                                        ugoalAwd.items.Add(awdItems);
                                                    }
                                                }
                                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                                {
                                                    ugoalAwd.day = buff.read_uint(8);
                                                }
                                                this.ugoal.awds.Add(ugoalAwd);
                                            }
                                        }
                                    }
                                }
                                // modelid and opregtm are read with no test.
                                this.modelid = buff.read_uint(32);
                                this.opregtm = buff.read_uint(32);
                                // Up to 32767 days; each may hold recharge, login award, target
                                // and market blocks, each behind its own bit.
                                if (buff.read_bits_available() >= 15)
                                {
                                    i = buff.read_uint(15);
                                    this.loginawd = new List<msg_loginawd>();
                                    for (int m = 0; m < i; m++)
                                    {
                                        msg_loginawd login = new msg_loginawd();
                                        login.id = buff.read_uint(20);
                                        // Recharge block: optional times, 32-bit id, then grades
                                        // behind a bit and 15 bits.
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            login.recharge = new msg_loginawd_recharge();
                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                            {
                                                // tm blocks store the open day first, then the close
                                                // day.
                                                login.recharge.tm = new msg_server_tm();
                                                login.recharge.tm.opregtm = buff.read_uint(32);
                                                login.recharge.tm.clregtm = buff.read_uint(32);
                                            }
                                            login.recharge.id = buff.read_uint(32);
                                            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 15)
                                            {
                                                uint lengrade = buff.read_uint(15);
                                                login.recharge.grade = new List<msg_loginawd_recharge_grade>();
                                                for (int n = 0; n < lengrade; n++)
                                                {
                                                    msg_loginawd_recharge_grade grade = new msg_loginawd_recharge_grade();
                                                    // A grade's groups, its yb and idx, and its Add to
                                                    // the list all happen only when 8 bits remain for
                                                    // the group count.
                                                    if (buff.read_bits_available() >= 8)
                                                    {
                                                        grade.items = new List<msg_seven_Items>();
                                                        uint lenitems = buff.read_uint(8);
                                                        for (int itemsIdx = 0; itemsIdx < lenitems; itemsIdx++)
                                                        {
                                                            msg_seven_Items gradeAwd = new msg_seven_Items();
                                                            // The group idx takes 10 bits here and comes before
                                                            // the items.
                                                            gradeAwd.idx = buff.read_uint(10);
                                                            if (buff.read_bits_available() >= 8)
                                                            {
                                                                uint leniteml = buff.read_uint(8);
                                                                gradeAwd.item = new List<msg_ugoal_item>();
                                                                for (int itemIdx = 0; itemIdx < leniteml; itemIdx++)
                                                                {
                                                                    msg_ugoal_item awdItem = new msg_ugoal_item();
                                                                    awdItem.tpid = buff.read_uint(32);
                                                                    awdItem.cnt = buff.read_uint(10);
                                                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                    {
                                                                        awdItem.bnd = (int)buff.read_uint(4);
                                                                    }
                                                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                    {
                                                                        awdItem.sex = (int)buff.read_uint(4);
                                                                    }
                                                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                    {
                                                                        awdItem.camp = (int)buff.read_uint(4);
                                                                    }
                                                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                    {
                                                                        awdItem.carr = (int)buff.read_uint(4);
                                                                    }
                                                                    gradeAwd.item.Add(awdItem);
                                                                }
                                                            }
                                                            grade.items.Add(gradeAwd);
                                                        }
                                                        grade.yb = buff.read_uint(32);
                                                        grade.idx = buff.read_uint(10);
                                                        login.recharge.grade.Add(grade);
                                                    }
                                                }
                                            }
                                        }
                                        // Login award block: optional times, 20-bit id, then
                                        // awards behind a bit with a 15-bit count.
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            login.day = new msg_loginawd_day();
                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                            {
                                                login.day.tm = new msg_server_tm();
                                                login.day.tm.opregtm = buff.read_uint(32);
                                                login.day.tm.clregtm = buff.read_uint(32);
                                            }
                                            login.day.id = buff.read_uint(20);
                                            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 15)
                                            {
                                                login.day.awditem = new List<msg_seven_Items>();
                                                uint lenawditem = buff.read_uint(15);
                                                for (int awdIdx = 0; awdIdx < lenawditem; awdIdx++)
                                                {
                                                    msg_seven_Items dayAwd = new msg_seven_Items();
                                                    // Each award's items come first; idx is read only
                                                    // when the item count was read.
                                                    if (buff.read_bits_available() >= 8)
                                                    {
                                                        uint lenitems = buff.read_uint(8);
                                                        dayAwd.item = new List<msg_ugoal_item>();
                                                        for (int itemIdx = 0; itemIdx < lenitems; itemIdx++)
                                                        {
                                                            msg_ugoal_item awdItem = new msg_ugoal_item();
                                                            awdItem.tpid = buff.read_uint(32);
                                                            awdItem.cnt = buff.read_uint(10);
                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                            {
                                                                awdItem.bnd = (int)buff.read_uint(4);
                                                            }
                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                            {
                                                                awdItem.sex = (int)buff.read_uint(4);
                                                            }
                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                            {
                                                                awdItem.camp = (int)buff.read_uint(4);
                                                            }
                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                            {
                                                                awdItem.carr = (int)buff.read_uint(4);
                                                            }
                                                            dayAwd.item.Add(awdItem);
                                                        }
                                                        dayAwd.idx = buff.read_uint(10);
                                                    }
                                                    login.day.awditem.Add(dayAwd);
                                                }
                                            }
                                        }
                                        // Target block: a flag, then a 15-bit count when 15 bits
                                        // remain.
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            login.target = new List<msg_loginawd_target>();
                                            if (buff.read_bits_available() >= 15)
                                            {
                                                uint lentarget = buff.read_uint(15);
                                                for (int targetIdx = 0; targetIdx < lentarget; targetIdx++)
                                                {
                                                    msg_loginawd_target target = new msg_loginawd_target();
                                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                                    {
                                                        target.tm = new msg_server_tm();
                                                        target.tm.opregtm = buff.read_uint(32);
                                                        target.tm.clregtm = buff.read_uint(32);
                                                    }
                                                    // Each target: optional times, 32-bit id, then
                                                    // conditions behind a bit with a 15-bit count.
                                                    target.id = buff.read_uint(32);
                                                    if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 15)
                                                    {
                                                        target.tar = new List<msg_loginawd_target_tar>();
                                                        uint lentar = buff.read_uint(15);
                                                        for (int tarIdx = 0; tarIdx < lentar; tarIdx++)
                                                        {
                                                            msg_loginawd_target_tar tarEntry = new msg_loginawd_target_tar();
                                                            // Each condition: 32-bit tp, the strings par, par1
                                                            // and fun, a 32-bit equal, then awards with a 32-bit
                                                            // count.
                                                            tarEntry.tp = buff.read_uint(32);
                                                            tarEntry.par = buff.read_str();
                                                            tarEntry.par1 = buff.read_str();
                                                            tarEntry.fun = buff.read_str();
                                                            tarEntry.equal = buff.read_uint(32);
                                                            if (buff.read_bits_available() >= 32)
                                                            {
                                                                uint lenawd = buff.read_uint(32);
                                                                tarEntry.awd = new List<msg_seven_Items>();
                                                                for (int awdIdx = 0; awdIdx < lenawd; awdIdx++)
                                                                {
                                                                    msg_seven_Items tarAwd = new msg_seven_Items();
                                                                    // The item list is made before its 32-bit count is
                                                                    // tested, so it exists even when no count is read;
                                                                    // idx follows only after a count.
                                                                    tarAwd.item = new List<msg_ugoal_item>();
                                                                    if (buff.read_bits_available() >= 32)
                                                                    {
                                                                        uint lenitems = buff.read_uint(32);
                                                                        for (int itemIdx = 0; itemIdx < lenitems; itemIdx++)
                                                                        {
                                                                            msg_ugoal_item awdItem = new msg_ugoal_item();
                                                                            awdItem.tpid = buff.read_uint(32);
                                                                            awdItem.cnt = buff.read_uint(10);
                                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                            {
                                                                                awdItem.bnd = (int)buff.read_uint(4);
                                                                            }
                                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                            {
                                                                                awdItem.sex = (int)buff.read_uint(4);
                                                                            }
                                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                            {
                                                                                awdItem.camp = (int)buff.read_uint(4);
                                                                            }
                                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                            {
                                                                                awdItem.carr = (int)buff.read_uint(4);
                                                                            }
                                                                            tarAwd.item.Add(awdItem);
                                                                        }
                                                                        tarAwd.idx = buff.read_uint(32);
                                                                    }
                                                                    tarEntry.awd.Add(tarAwd);
                                                                }
                                                            }
                                                            target.tar.Add(tarEntry);
                                                        }
                                                    }
                                                    login.target.Add(target);
                                                }
                                            }
                                        }
                                        // Market block: optional times, 32-bit id, then packs
                                        // behind a bit with a 15-bit count.
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            login.market = new msg_loginawd_market();
                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                            {
                                                login.market.tm = new msg_server_tm();
                                                login.market.tm.opregtm = buff.read_uint(32);
                                                login.market.tm.clregtm = buff.read_uint(32);
                                            }
                                            login.market.id = buff.read_uint(32);
                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                            {
                                                login.market.gear = new List<msg_loginawd_market_gear>();
                                                if (buff.read_bits_available() >= 15)
                                                {
                                                    uint lengear = buff.read_uint(15);
                                                    for (int gearIdx = 0; gearIdx < lengear; gearIdx++)
                                                    {
                                                        msg_loginawd_market_gear gear = new msg_loginawd_market_gear();
                                                        // Each pack: 8-bit gear_idx, three 32-bit values,
                                                        // 2-bit bndyb, then item groups.
                                                        gear.gear_idx = buff.read_uint(8);
                                                        gear.price = buff.read_uint(32);
                                                        gear.real_price = buff.read_uint(32);
                                                        gear.canbuycnt = buff.read_uint(32);
                                                        gear.bndyb = buff.read_uint(2);
                                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                                        {
                                                            gear.items = new List<msg_loginawd_market_items>();
                                                            if (buff.read_bits_available() >= 15)
                                                            {
                                                                uint lenitems = buff.read_uint(15);
                                                                for (int itemsIdx = 0; itemsIdx < lenitems; itemsIdx++)
                                                                {
                                                                    msg_loginawd_market_items gearItems = new msg_loginawd_market_items();
                                                                    // Each group's items use a 15-bit count and a 32-bit
                                                                    // cnt; idx is read after the test either way.
                                                                    if (buff.read_bits_available() >= 15)
                                                                    {
                                                                        gearItems.item = new List<msg_ugoal_item>();
                                                                        uint leniteml = buff.read_uint(15);
                                                                        for (int itemIdx = 0; itemIdx < leniteml; itemIdx++)
                                                                        {
                                                                            msg_ugoal_item awdItem = new msg_ugoal_item();
                                                                            awdItem.tpid = buff.read_uint(32);
                                                                            awdItem.cnt = buff.read_uint(32);
                                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                            {
                                                                                awdItem.bnd = (int)buff.read_uint(4);
                                                                            }
                                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                            {
                                                                                awdItem.sex = (int)buff.read_uint(4);
                                                                            }
                                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                            {
                                                                                awdItem.camp = (int)buff.read_uint(4);
                                                                            }
                                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                                            {
                                                                                awdItem.carr = (int)buff.read_uint(4);
                                                                            }
                                                                            gearItems.item.Add(awdItem);
                                                                        }
                                                                    }
                                                                    gearItems.idx = buff.read_uint(32);
                                                                    gear.items.Add(gearItems);
                                                                }
                                                            }
                                                        }
                                                        login.market.gear.Add(gear);
                                                    }
                                                }
                                            }
                                        }
                                        this.loginawd.Add(login);
                                    }
                                }
                                // The optional overall goal, in ugoal's stage layout, though its
                                // stage count waits on its flag and 15 bits together.
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.goal = new msg_ugoal();
                                    this.goal.id = buff.read_uint(32);
                                    if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 15)
                                    {
                                        this.goal.awds = new List<msg_ugoal_awd>();
                                        i = buff.read_uint(15);
                                        for (int awdIdx = 0; awdIdx < i; awdIdx++)
                                        {
                                            msg_ugoal_awd ugoalAwd = new msg_ugoal_awd();
                                            ugoalAwd.equal = buff.read_uint(10);
                                            if (buff.read_bits_available() >= 8)
                                            {
                                                ugoalAwd.items = new List<msg_ugoal_awd_items>();
                                                uint lenitems = buff.read_uint(8);
                                                for (int itemsIdx = 0; itemsIdx < lenitems; itemsIdx++)
                                                {
                                                    msg_ugoal_awd_items awdItems = new msg_ugoal_awd_items();
                                                    awdItems.idx = buff.read_uint(8);
                                                    if (buff.read_bits_available() >= 8)
                                                    {
                                                        awdItems.item = new List<msg_ugoal_item>();
                                                        uint leniteml = buff.read_uint(8);
                                                        for (int itemIdx = 0; itemIdx < leniteml; itemIdx++)
                                                        {
                                                            msg_ugoal_item awdItem = new msg_ugoal_item();
                                                            awdItem.tpid = buff.read_uint(32);
                                                            awdItem.cnt = buff.read_uint(10);
                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                            {
                                                                awdItem.bnd = (int)buff.read_uint(4);
                                                            }
                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                            {
                                                                awdItem.sex = (int)buff.read_uint(4);
                                                            }
                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                            {
                                                                awdItem.camp = (int)buff.read_uint(4);
                                                            }
                                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                                            {
                                                                awdItem.carr = (int)buff.read_uint(4);
                                                            }
                                                            awdItems.item.Add(awdItem);
                                                        }
                                                    }
                                                    ugoalAwd.items.Add(awdItems);
                                                }
                                            }
                                            if (buff.read_bits_available() > 1 && buff.read_bool())
                                            {
                                                ugoalAwd.day = buff.read_uint(8);
                                            }
                                            this.goal.awds.Add(ugoalAwd);
                                        }
                                    }
                                }
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: optional seven_loginawd with four optional lists and
                                // two trailing days, then optional seven_loginawd_goal.
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.seven_loginawd = new msg_seven_loginawd();
                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                    {
                                        // Day states: 12-bit count, each a close day, open day and
                                        // 4-bit flag.
                                        this.seven_loginawd.day = new List<msg_seven_day_res>();
                                        if (buff.read_bits_available() >= 12)
                                        {
                                            i = buff.read_uint(12);
                                            for (int dayIdx = 0; dayIdx < i; dayIdx++)
                                            {
                                                msg_seven_day_res day = new msg_seven_day_res();
                                                day.clregtm = buff.read_uint(32);
                                                day.opregtm = buff.read_uint(32);
                                                day.flag = buff.read_uint(4);
                                                this.seven_loginawd.day.Add(day);
                                            }
                                        }
                                    }
                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                    {
                                        this.seven_loginawd.target = new List<msg_seven_target>();
                                        if (buff.read_bits_available() >= 12)
                                        {
                                            i = buff.read_uint(12);
                                            for (int targetIdx = 0; targetIdx < i; targetIdx++)
                                            {
                                                msg_seven_target target = new msg_seven_target();
                                                // Each target gets fresh times read close first,
                                                // then open, the reverse of subtp 1's tm blocks.
                                                target.tm = new msg_server_tm();
                                                target.tm.clregtm = buff.read_uint(32);
                                                target.tm.opregtm = buff.read_uint(32);
                                                target.id = buff.read_uint(32);
                                                if (buff.read_bits_available() >= 12)
                                                {
                                                    uint lenres = buff.read_uint(12);
                                                    target.res = new List<msg_seven_target_res>();
                                                    for (int resIdx = 0; resIdx < lenres; resIdx++)
                                                    {
                                                        msg_seven_target_res targetRes = new msg_seven_target_res();
                                                        targetRes.con = buff.read_uint(32);
                                                        targetRes.tp = buff.read_uint(32);
                                                        targetRes.equal = buff.read_uint(32);
                                                        // Each result: con, tp and equal in 32 bits, the par
                                                        // string and a 4-bit flag.
                                                        targetRes.par = buff.read_str();
                                                        targetRes.flag = buff.read_uint(4);
                                                        target.res.Add(targetRes);
                                                    }
                                                }
                                                this.seven_loginawd.target.Add(target);
                                            }
                                        }
                                    }
                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                    {
                                        this.seven_loginawd.market = new List<msg_seven_market>();
                                        if (buff.read_bits_available() >= 12)
                                        {
                                            i = buff.read_uint(12);
                                            for (int marketIdx = 0; marketIdx < i; marketIdx++)
                                            {
                                                msg_seven_market market = new msg_seven_market();
                                                // Each market day: close, open, then packs of price
                                                // 32, gear_idx 8, buycnt 32.
                                                market.clregtm = buff.read_uint(32);
                                                market.opregtm = buff.read_uint(32);
                                                if (buff.read_bits_available() >= 12)
                                                {
                                                    uint lengear = buff.read_uint(12);
                                                    market.gear = new List<msg_seven_market_items>();
                                                    for (int gearIdx = 0; gearIdx < lengear; gearIdx++)
                                                    {
                                                        msg_seven_market_items gear = new msg_seven_market_items();
                                                        gear.price = buff.read_uint(32);
                                                        gear.gear_idx = buff.read_uint(8);
                                                        gear.buycnt = buff.read_uint(32);
                                                        market.gear.Add(gear);
                                                    }
                                                }
                                                this.seven_loginawd.market.Add(market);
                                            }
                                        }
                                    }
                                    // Recharge days need their flag and 12 bits together; each is
                                    // a close day, open day and grades of flag 4, yb 32, conyb 32,
                                    // idx 8.
                                    if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 12)
                                    {
                                        i = buff.read_uint(12);
                                        this.seven_loginawd.recharge = new List<msg_seven_recharge>();
                                        for (int rechargeIdx = 0; rechargeIdx < i; rechargeIdx++)
                                        {
                                            msg_seven_recharge recharge = new msg_seven_recharge();
                                            recharge.clregtm = buff.read_uint(32);
                                            recharge.opregtm = buff.read_uint(32);
                                            if (buff.read_bits_available() >= 12)
                                            {
                                                uint lengrade = buff.read_uint(12);
                                                recharge.grade = new List<msg_seven_recharge_grade>();
                                                for (int gradeIdx = 0; gradeIdx < lengrade; gradeIdx++)
                                                {
                                                    msg_seven_recharge_grade grade = new msg_seven_recharge_grade();
                                                    grade.flag = buff.read_uint(4);
                                                    grade.yb = buff.read_uint(32);
                                                    grade.conyb = buff.read_uint(32);
                                                    grade.idx = buff.read_uint(8);
                                                    recharge.grade.Add(grade);
                                                }
                                            }
                                            this.seven_loginawd.recharge.Add(recharge);
                                        }
                                    }
                                    // The two days are read unguarded, open first, then close.
                                    this.seven_loginawd.opregtm = buff.read_uint(32);
                                    this.seven_loginawd.clregtm = buff.read_uint(32);
                                }
                                // Optional goal states: two optional lists of a 4-bit flag, 32-bit
                                // equal and optional 8-bit day.
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.seven_loginawd_goal = new msg_seven_loginawd_goal();
                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                    {
                                        this.seven_loginawd_goal.goal = new List<msg_seven_goal_res>();
                                        if (buff.read_bits_available() >= 12)
                                        {
                                            i = buff.read_uint(12);
                                            for (int goalIdx = 0; goalIdx < i; goalIdx++)
                                            {
                                                msg_seven_goal_res goalRes = new msg_seven_goal_res();
                                                goalRes.flag = buff.read_uint(4);
                                                goalRes.equal = buff.read_uint(32);
                                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                                {
                                                    goalRes.day = buff.read_uint(8);
                                                }
                                                this.seven_loginawd_goal.goal.Add(goalRes);
                                            }
                                        }
                                    }
                                    if (buff.read_bits_available() > 1 && buff.read_bool())
                                    {
                                        this.seven_loginawd_goal.ugoal = new List<msg_seven_goal_res>();
                                        if (buff.read_bits_available() >= 12)
                                        {
                                            i = buff.read_uint(12);
                                            for (int ugoalIdx = 0; ugoalIdx < i; ugoalIdx++)
                                            {
                                                msg_seven_goal_res ugoalRes = new msg_seven_goal_res();
                                                ugoalRes.flag = buff.read_uint(4);
                                                ugoalRes.equal = buff.read_uint(32);
                                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                                {
                                                    ugoalRes.day = buff.read_uint(8);
                                                }
                                                this.seven_loginawd_goal.ugoal.Add(ugoalRes);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (this.subtp == 3)
                            {
                            }
                            else if (this.subtp == 4)
                            {
                                // Subtp 4: 4-bit lstp, opregtm in 12 bits, 4-bit flag.
                                this.lstp = buff.read_uint(4);
                                this.opregtm = buff.read_uint(12);
                                this.flag = buff.read_uint(4);
                            }
                            else if (this.subtp == 5)
                            {
                                // Subtp 5: ltarid string and 4-bit flag.
                                this.ltarid = buff.read_str();
                                this.flag = buff.read_uint(4);
                            }
                            else if (this.subtp == 6)
                            {
                                // Subtp 6: gear_idx, opregtm and buycnt in 12 bits each.
                                this.gear_idx = buff.read_uint(12);
                                this.opregtm = buff.read_uint(12);
                                this.buycnt = buff.read_uint(12);
                            }
                            else if (this.subtp == 7)
                            {
                                // Subtp 7: 4-bit idx, 12-bit opregtm, 4-bit flag.
                                this.idx = buff.read_uint(4);
                                this.opregtm = buff.read_uint(12);
                                this.flag = buff.read_uint(4);
                            }
                            else if (this.subtp == 8)
                            {
                                // Subtp 8: up to 32767 entries of an ltarid string and 32-bit con.
                                if (buff.read_bits_available() >= 15)
                                {
                                    i = buff.read_uint(15);
                                    this.send = new List<msg_seven_monInfo>();
                                    for (int monIdx = 0; monIdx < i; monIdx++)
                                    {
                                        msg_seven_monInfo monInfo = new msg_seven_monInfo();
                                        monInfo.ltarid = buff.read_str();
                                        monInfo.con = buff.read_uint(32);
                                        this.send.Add(monInfo);
                                    }
                                }
                            }
                            else if (this.subtp == 9)
                            {
                                // Subtp 9: 32-bit equal and 4-bit flag.
                                this.equal = buff.read_uint(32);
                                this.flag = buff.read_uint(4);
                            }
                        }
                    }
                    break;
                case (89):
                    {
                        // 4-bit subtp for tp 89.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: up to 4095 entries, each building fresh attchk and awd
                                // objects.
                                if (buff.read_bits_available() >= 12)
                                {
                                    this.recharge_info = new List<msg_recharge_info>();
                                    i = buff.read_uint(12);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_recharge_info rechargeInfo = new msg_recharge_info();
                                        rechargeInfo.id = buff.read_uint(12);
                                        rechargeInfo.type = buff.read_uint(12);
                                        rechargeInfo.tpval = buff.read_uint(12);
                                        rechargeInfo.attchk = new msg_recharge_info_attack();
                                        rechargeInfo.attchk.type = buff.read_uint(12);
                                        rechargeInfo.attchk.min = buff.read_uint(32);
                                        rechargeInfo.attchk.max = buff.read_uint(32);
                                        rechargeInfo.awd = new msg_recharge_info_awd();
                                        rechargeInfo.awd.gold = buff.read_uint(32);
                                        rechargeInfo.awd.bndyb = buff.read_uint(32);
                                        // Items and equipment each need 12 bits for their count;
                                        // otherwise that list stays unset on the new award.
                                        if (buff.read_bits_available() >= 12)
                                        {
                                            rechargeInfo.awd.item = new List<ItemInfo>();
                                            uint itemCnt = buff.read_uint(12);
                                            x = 0;
                                            while (x < itemCnt)
                                            {
                                                ItemInfo itemInfo = new ItemInfo();
                                                // bnd is true only for the value 1; 0, 2 and 3 read
                                                // as false.
                                                itemInfo.bnd = (buff.read_uint(2) == 1);
                                                itemInfo.tpid = buff.read_uint(32);
                                                itemInfo.cnt = buff.read_uint(8);
                                                rechargeInfo.awd.item.Add(itemInfo);
                                                x++;
                                            }
                                        }
                                        if (buff.read_bits_available() >= 12)
                                        {
                                            rechargeInfo.awd.eqp = new List<ItemInfo>();
                                            uint eqpCnt = buff.read_uint(12);
                                            x = 0;
                                            while (x < eqpCnt)
                                            {
                                                ItemInfo eqpInfo = new ItemInfo();
                                                eqpInfo.bnd = (buff.read_uint(2) == 1);
                                                eqpInfo.tpid = buff.read_uint(32);
                                                // Equipment reads a 5-bit flvl where items read an
                                                // 8-bit cnt.
                                                eqpInfo.flvl = buff.read_uint(5);
                                                rechargeInfo.awd.eqp.Add(eqpInfo);
                                                x++;
                                            }
                                        }
                                        // agam in 2 bits, begin and end in 32.
                                        rechargeInfo.agam = buff.read_uint(2);
                                        rechargeInfo.begin = buff.read_uint(32);
                                        rechargeInfo.end = buff.read_uint(32);
                                        this.recharge_info.Add(rechargeInfo);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: one entry into id, yb, begin, end and a 6-bit flag.
                                this.id = buff.read_uint(32);
                                this.yb = (int)buff.read_uint(32);
                                this.begin = buff.read_uint(32);
                                this.end = buff.read_uint(32);
                                this.flag = buff.read_uint(6);
                            }
                            else if (this.subtp == 3)
                            {
                                if (buff.read_bits_available() >= 12)
                                {
                                    this.recharge_infos = new List<msg_recharge_info>();
                                    i = buff.read_uint(12);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_recharge_info rechargeInfo = new msg_recharge_info();
                                        // Subtp 3: up to 4095 short entries of four 32-bit values
                                        // and a 6-bit flag.
                                        rechargeInfo.id = buff.read_uint(32);
                                        rechargeInfo.yb = buff.read_uint(32);
                                        rechargeInfo.begin = buff.read_uint(32);
                                        rechargeInfo.end = buff.read_uint(32);
                                        rechargeInfo.flag = buff.read_uint(6);
                                        this.recharge_infos.Add(rechargeInfo);
                                        y++;
                                    }
                                }
                                // Then an optional continuity list, up to 15 entries of a 32-bit
                                // id and 6-bit flag.
                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                {
                                    this.recharge_continuity = new List<msg_recharge_continuity>();
                                    i = buff.read_uint(4);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_recharge_continuity continuity = new msg_recharge_continuity();
                                        continuity.id = buff.read_uint(32);
                                        continuity.flag = buff.read_uint(6);
                                        this.recharge_continuity.Add(continuity);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 5)
                            {
                                // Subtp 5: 32-bit id and 6-bit flag.
                                this.id = buff.read_uint(32);
                                this.flag = buff.read_uint(6);
                            }
                        }
                    }
                    break;
                case (90):
                    {
                        // 4-bit subtp for tp 90.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // php_awd is made fresh before its lists, so it exists even if
                                // neither count can be read.
                                this.php_awd = new msg_php_awd();
                                if (buff.read_bits_available() >= 12)
                                {
                                    this.php_awd.itm = new List<msg_php_itm>();
                                    i = buff.read_uint(12);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_php_itm phpItm = new msg_php_itm();
                                        // Each item: 2-bit bnd, 32-bit id, 8-bit cnt, optional
                                        // 2-bit show and idx.
                                        phpItm.bnd = buff.read_uint(2);
                                        phpItm.id = buff.read_uint(32);
                                        phpItm.cnt = buff.read_uint(8);
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            phpItm.show = (int)buff.read_uint(2);
                                        }
                                        if (buff.read_bits_available() > 1 && buff.read_bool())
                                        {
                                            phpItm.idx = buff.read_uint(2);
                                        }
                                        this.php_awd.itm.Add(phpItm);
                                        y++;
                                    }
                                }
                                if (buff.read_bits_available() >= 12)
                                {
                                    this.php_awd.eqp = new List<msg_php_itm>();
                                    i = buff.read_uint(12);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_php_itm eqpItm = new msg_php_itm();
                                        eqpItm.bnd = buff.read_uint(2);
                                        // Equipment entries carry bnd and id only.
                                        eqpItm.id = buff.read_uint(32);
                                        this.php_awd.eqp.Add(eqpItm);
                                        y++;
                                    }
                                }
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: a fresh shopping_act with a 32-bit id, then groups.
                                this.shopping_act = new msg_php_shopping_act();
                                this.shopping_act.id = buff.read_uint(32);
                                if (buff.read_bits_available() >= 12)
                                {
                                    this.shopping_act.itm = new List<msg_php_itm_arr>();
                                    i = buff.read_uint(12);
                                    y = 0;
                                    while (y < i)
                                    {
                                        msg_php_itm_arr itmArr = new msg_php_itm_arr();
                                        // Each group: 12-bit aid and idx, then up to 4095 items.
                                        itmArr.aid = buff.read_uint(12);
                                        itmArr.idx = buff.read_uint(12);
                                        if (buff.read_bits_available() >= 12)
                                        {
                                            itmArr.arr = new List<msg_php_itm>();
                                            x = buff.read_uint(12);
                                            z = 0;
                                            while (z < x)
                                            {
                                                msg_php_itm arrItm = new msg_php_itm();
                                                arrItm.bnd = buff.read_uint(2);
                                                arrItm.id = buff.read_uint(32);
                                                arrItm.cnt = buff.read_uint(12);
                                                // Each item: bnd, id, 12-bit cnt, two 32-bit prices,
                                                // 12-bit buycnt, 2-bit broadcast, optional sex, camp
                                                // and carr, then a 4-bit isbndyb.
                                                arrItm.real_prices = buff.read_uint(32);
                                                arrItm.prices = buff.read_uint(32);
                                                arrItm.buycnt = buff.read_uint(12);
                                                arrItm.broadcast = buff.read_uint(2);
                                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                                {
                                                    arrItm.sex = (int)buff.read_uint(4);
                                                }
                                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                                {
                                                    arrItm.camp = (int)buff.read_uint(4);
                                                }
                                                if (buff.read_bits_available() > 1 && buff.read_bool())
                                                {
                                                    arrItm.carr = (int)buff.read_uint(4);
                                                }
                                                arrItm.isbndyb = buff.read_uint(4);
                                                itmArr.arr.Add(arrItm);
                                                z++;
                                            }
                                        }
                                        this.shopping_act.itm.Add(itmArr);
                                        y++;
                                    }
                                    // tmchk is read only inside the block that read the group
                                    // count, so with fewer than 12 bits it stays unset.
                                    this.shopping_act.tmchk = new msg_php_tmchk();
                                    this.shopping_act.tmchk.tb = buff.read_uint(32);
                                    this.shopping_act.tmchk.te = buff.read_uint(32);
                                }
                            }
                            else if (this.subtp == 3 && buff.read_bits_available() >= 12)
                            {
                                // Subtp 3 with 12 bits left: up to 4095 activities, each a 32-bit
                                // id, tmchk and optional targets.
                                uint arrcnt = buff.read_uint(12);
                                this.landing_act = new List<msg_php_landing_act>();
                                for (uint curarr = 0u; curarr < arrcnt; curarr += 1u)
                                {
                                    msg_php_landing_act landingAct = new msg_php_landing_act();
                                    landingAct.id = buff.read_uint(32);
                                    landingAct.tmchk = new msg_php_tmchk();
                                    landingAct.tmchk.tb = buff.read_uint(32);
                                    landingAct.tmchk.te = buff.read_uint(32);
                                    if (buff.read_bits_available() >= 12)
                                    {
                                        landingAct.target = new List<msg_php_target>();
                                        i = buff.read_uint(12);
                                        y = 0;
                                        while (y < i)
                                        {
                                            msg_php_target target = new msg_php_target();
                                            // Each target: 8-bit tid, 20-bit maxply, checks with a
                                            // 4-bit count, awards with a 12-bit count.
                                            target.tid = buff.read_uint(8);
                                            target.maxply = buff.read_uint(20);
                                            if (buff.read_bits_available() >= 4)
                                            {
                                                target.attchk = new List<msg_php_attchk>();
                                                x = buff.read_uint(4);
                                                z = 0;
                                                while (z < x)
                                                {
                                                    msg_php_attchk attchk = new msg_php_attchk();
                                                    attchk.name = buff.read_str();
                                                    // These optional values test "> 0", so a lone last
                                                    // bit can still be read as a flag, unlike the "> 1"
                                                    // tests used in most branches.
                                                    if (buff.read_bits_available() > 0 && buff.read_bool())
                                                    {
                                                        attchk.min = (int)buff.read_uint(32);
                                                    }
                                                    if (buff.read_bits_available() > 0 && buff.read_bool())
                                                    {
                                                        attchk.max = (int)buff.read_uint(32);
                                                    }
                                                    if (buff.read_bits_available() > 0 && buff.read_bool())
                                                    {
                                                        attchk.equal = (int)buff.read_uint(32);
                                                    }
                                                    target.attchk.Add(attchk);
                                                    z++;
                                                }
                                            }
                                            if (buff.read_bits_available() >= 12)
                                            {
                                                target.awd = new List<msg_php_awdact_awd>();
                                                x = buff.read_uint(12);
                                                z = 0;
                                                while (z < x)
                                                {
                                                    msg_php_awdact_awd actAwd = new msg_php_awdact_awd();
                                                    actAwd.awdid = buff.read_uint(32);
                                                    // Each award: 32-bit awdid, up to 15 checks, then up
                                                    // to 255 items.
                                                    if (buff.read_bits_available() >= 4)
                                                    {
                                                        actAwd.attchk = new List<msg_php_attchk>();
                                                        for (uint tlen = buff.read_uint(4), t = 0u; t < tlen; t += 1u)
                                                        {
                                                            msg_php_attchk attchk = new msg_php_attchk();
                                                            attchk.name = buff.read_str();
                                                            if (buff.read_bits_available() > 0 && buff.read_bool())
                                                            {
                                                                attchk.min = (int)buff.read_uint(32);
                                                            }
                                                            if (buff.read_bits_available() > 0 && buff.read_bool())
                                                            {
                                                                attchk.max = (int)buff.read_uint(32);
                                                            }
                                                            if (buff.read_bits_available() > 0 && buff.read_bool())
                                                            {
                                                                attchk.equal = (int)buff.read_uint(32);
                                                            }
                                                            actAwd.attchk.Add(attchk);
                                                        }
                                                    }
                                                    if (buff.read_bits_available() >= 8)
                                                    {
                                                        actAwd.itm = new List<msg_php_itm>();
                                                        for (uint ilen = buff.read_uint(8), u = 0u; u < ilen; u += 1u)
                                                        {
                                                            msg_php_itm awdItm = new msg_php_itm();
                                                            awdItm.id = buff.read_uint(32);
                                                            awdItm.cnt = buff.read_uint(10);
                                                            // Award items read id 32, cnt 10 and then bnd 2, the
                                                            // reverse order of the other tp 90 items, which
                                                            // start with bnd.
                                                            awdItm.bnd = buff.read_uint(2);
                                                            actAwd.itm.Add(awdItm);
                                                        }
                                                    }
                                                    target.awd.Add(actAwd);
                                                    z++;
                                                }
                                            }
                                            landingAct.target.Add(target);
                                            y++;
                                        }
                                    }
                                    this.landing_act.Add(landingAct);
                                }
                            }
                        }
                    }
                    break;
                case (91):
                    {
                        // 4-bit subtp; tp 91, 92 and 93 read the same layouts.
                        if (buff.read_bits_available() >= 4)
                        {
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                // Subtp 1: exp cast to int, line and line_lvl, all 32 bits.
                                this.exp = (int)buff.read_uint(32);
                                this.line = buff.read_uint(32);
                                this.line_lvl = buff.read_uint(32);
                            }
                            else if (this.subtp == 2)
                            {
                                // Subtp 2: the three values behind one bit, then lucky. Example: a
                                // cleared bit leaves exp at -9999999 on a new object, and
                                // writebyte turns that back into a cleared bit.
                                if (buff.read_bits_available() > 0 && buff.read_bool())
                                {
                                    this.exp = (int)buff.read_uint(32);
                                    this.line = buff.read_uint(32);
                                    this.line_lvl = buff.read_uint(32);
                                }
                                this.lucky = buff.read_uint(32);
                            }
                            else if (this.subtp == 3)
                            {
                                // Subtp 3: wear_id 32 bits, wear_flag 4, iid 12.
                                this.wear_id = buff.read_uint(32);
                                this.wear_flag = buff.read_uint(4);
                                this.iid = buff.read_uint(12);
                            }
                            else if (this.subtp == 4)
                            {
                                // Subtp 4: 4-bit auto.
                                this.auto = buff.read_uint(4);
                            }
                            else if (this.subtp == 5 && buff.read_bits_available() >= 3)
                            {
                                // Subtp 5 with 3 bits left: res, and need_yb only when res is 1.
                                this.res = (int)buff.read_uint(3);
                                if (this.res == 1)
                                {
                                    this.need_yb = (int)buff.read_uint(32);
                                }
                            }
                        }
                    }
                    break;
                case (92):
                    {
                        if (buff.read_bits_available() >= 4)
                        {
                            // Same layouts as tp 91.
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                this.exp = (int)buff.read_uint(32);
                                this.line = buff.read_uint(32);
                                this.line_lvl = buff.read_uint(32);
                            }
                            else if (this.subtp == 2)
                            {
                                if (buff.read_bits_available() > 0 && buff.read_bool())
                                {
                                    this.exp = (int)buff.read_uint(32);
                                    this.line = buff.read_uint(32);
                                    this.line_lvl = buff.read_uint(32);
                                }
                                this.lucky = buff.read_uint(32);
                            }
                            else if (this.subtp == 3)
                            {
                                this.wear_id = buff.read_uint(32);
                                this.wear_flag = buff.read_uint(4);
                                this.iid = buff.read_uint(12);
                            }
                            else if (this.subtp == 4)
                            {
                                this.auto = buff.read_uint(4);
                            }
                            else if (this.subtp == 5)
                            {
                                if (buff.read_bits_available() >= 3)
                                {
                                    this.res = (int)buff.read_uint(3);
                                    if (this.res == 1)
                                    {
                                        this.need_yb = (int)buff.read_uint(32);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case (93):
                    {
                        if (buff.read_bits_available() >= 4)
                        {
                            // Same layouts as tp 91.
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                this.exp = (int)buff.read_uint(32);
                                this.line = buff.read_uint(32);
                                this.line_lvl = buff.read_uint(32);
                            }
                            else if (this.subtp == 2)
                            {
                                if (buff.read_bits_available() > 0 && buff.read_bool())
                                {
                                    this.exp = (int)buff.read_uint(32);
                                    this.line = buff.read_uint(32);
                                    this.line_lvl = buff.read_uint(32);
                                }
                                this.lucky = buff.read_uint(32);
                            }
                            else if (this.subtp == 3)
                            {
                                this.wear_id = buff.read_uint(32);
                                this.wear_flag = buff.read_uint(4);
                                this.iid = buff.read_uint(12);
                            }
                            else if (this.subtp == 4)
                            {
                                this.auto = buff.read_uint(4);
                            }
                            else if (this.subtp == 5)
                            {
                                if (buff.read_bits_available() >= 3)
                                {
                                    this.res = (int)buff.read_uint(3);
                                    if (this.res == 1)
                                    {
                                        this.need_yb = (int)buff.read_uint(32);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case (105):
                    {
                        if (buff.read_bits_available() >= 4)
                        {
                            // 4-bit subtp; subtps 1 to 3 read the same 16-bit level and 32-bit
                            // points.
                            this.subtp = buff.read_uint(4);
                            if (this.subtp == 1)
                            {
                                this.marry_tree_lvl = buff.read_uint(16);
                                this.marry_tree_exp = buff.read_uint(32);
                            }
                            else if (this.subtp == 2)
                            {
                                this.marry_tree_lvl = buff.read_uint(16);
                                this.marry_tree_exp = buff.read_uint(32);
                            }
                            else if (this.subtp == 3)
                            {
                                this.marry_tree_lvl = buff.read_uint(16);
                                this.marry_tree_exp = buff.read_uint(32);
                            }
                        }
                    }
                    break;
                case (108):
                    {
                        // 10-bit count (up to 1023) read without a test; each entry is a 32-bit id
                        // and 2-bit flag.
                        i = buff.read_uint(10);
                        this.first_recharge_infos = new List<first_recharge>();
                        for (int infoIdx = 0; infoIdx < i; infoIdx++)
                        {
                            first_recharge first_recharge = new first_recharge();
                            first_recharge.id = buff.read_uint(32);
                            first_recharge.flag = buff.read_uint(2);
                            this.first_recharge_infos.Add(first_recharge);
                        }
                        break;
                    }
                case (109):
                    {
                        // Same count width; each entry is a 16-bit tpid and 16-bit cnt.
                        i = buff.read_uint(10);
                        this.yb_change_items = new List<yb_change_item>();
                        for (int itemIdx = 0; itemIdx < i; itemIdx++)
                        {
                            yb_change_item yb_change_item = new yb_change_item();
                            yb_change_item.tpid = buff.read_uint(16);
                            yb_change_item.cnt = buff.read_uint(16);
                            this.yb_change_items.Add(yb_change_item);
                        }
                        break;
                    }
                case (110):
                    {
                        // Optional 32-bit tm into a fresh ceremony_gift.
                        if (buff.read_bits_available() > 0 && buff.read_bool())
                        {
                            this.ceremony_gift = new msg_vow_ceremony_gift();
                            this.ceremony_gift.tm = buff.read_uint(32);
                        }
                        if (buff.read_bits_available() > 0 && buff.read_bool())
                        {
                            // The gift list can arrive without tm, so the object is made here when
                            // none exists; a ceremony_gift left by an earlier read is kept and its
                            // gift list replaced.
                            if (this.ceremony_gift == null)
                            {
                                this.ceremony_gift = new msg_vow_ceremony_gift();
                            }
                            this.ceremony_gift.gift = new List<uint>();
                            // Up to 1023 gift values of 32 bits, the count read after the flag
                            // with no further test.
                            i = buff.read_uint(10);
                            y = 0;
                            while (y < i)
                            {
                                this.ceremony_gift.gift.Add(buff.read_uint(32));
                                y++;
                            }
                        }
                        break;
                    }
                }
            
            // Returns the same instance, now holding the fields this tp read.
            return this;
        }

        public class succC
        {
            public uint att_pt;
            public uint resetlvl;
            public uint level;
            public uint exp;
            public succC()
            {
            }
        }
        public class crateC
        {
            public uint tpid;
            public uint cnt;
            public crateC()
            {
            }
        }
        public class dayolawadC
        {
            public uint id;
            public uint awd;
            public uint awadsid;
            public uint awadid;
            public dayolawadC()
            {
            }
        }
    }
}
