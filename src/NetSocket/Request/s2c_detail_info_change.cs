/*
 * Carries message 50040, a set of character stat values in which each field may be present or
 * absent. pinfoC holds the values: -9999999 marks an int field as absent, and 0 marks a uint
 * shield field as absent. readbyte fills a fresh pinfoC from a bit stream. Each field there is one
 * presence bit followed by a value of fixed width. writebyte emits the same fields in the same
 * order and widths through three local helpers. The wire layout is set by the call order in these
 * two methods, not by the declaration order, so any change has to be made to both at once.
 */
using NetSocket;


namespace NetSocket.Request
{
/// <summary>
/// The number in this attribute is repeated in t_msg_type and in the constructor's msg_type_.
/// </summary>
[MessagePortal(50040)]
public class s2c_detail_info_change : Protocol_base
{
	public const ushort t_msg_type = 50040;
	/// <summary>
	/// A plain field holder with no logic. A new instance starts with every int field at -9999999
	/// and every uint field at 0, and writebyte treats both as absent, so a default instance
	/// serializes to nothing but 0 presence bits.
	/// </summary>
	public class pinfoC
	{
		/// <summary>
		/// -9999999 is the absence sentinel for every int field. A real value equal to it would be
		/// written as absent, so that value can never be sent.
		/// </summary>
		public int strpt = -9999999;
		public int conpt = -9999999;
		public int intept = -9999999;
		public int agipt = -9999999;
		public int wispt = -9999999;
		public int str = -9999999;
		public int con = -9999999;
		public int inte = -9999999;
		public int agi = -9999999;
		public int wis = -9999999;
		public int stra = -9999999;
		public int cona = -9999999;
		public int intea = -9999999;
		public int agia = -9999999;
		public int wisa = -9999999;
		public int atk_min = -9999999;
		public int atk_max = -9999999;
		public int matk_min = -9999999;
		public int matk_max = -9999999;
		public int def = -9999999;
		public int atk = -9999999;
		public int criatk = -9999999;
		public int cridmg = -9999999;
		public int exatk = -9999999;
		public int exdmg = -9999999;
		public int exper_add = -9999999;
		public int dobrate = -9999999;
		public int atk_rate = -9999999;
		public int miss_rate = -9999999;
		public int matk_rate = -9999999;
		public int mmiss_rate = -9999999;
		public int pkatkrate = -9999999;
		public int pkmisrate = -9999999;
		public int att_pt = -9999999;
		public int freelot = -9999999;
		public int combpt = -9999999;
		public int wingbpt = -9999999;
		public int mntbpt = -9999999;
		public int meribpt = -9999999;
		public int petbpt = -9999999;
		public int atkcdtm = -9999999;
		public int qexp = -9999999;
		public int eqp_cloak_bpt = -9999999;
		public int extra_add_all_atk_val = -9999999;
		public int extra_sub_all_atk_val = -9999999;
		public int direct_sub_def = -9999999;
		public int direct_add_all_atk = -9999999;
		public int mexatk = -9999999;
		public int mexper_add = -9999999;
		public int direct_sub_all_atk_bak = -9999999;
		public int direct_sub_atker_atk = -9999999;
		public int matk = -9999999;
		public int mdef = -9999999;
		public int add_atker_atk = -9999999;
		public int add_def = -9999999;
		public int sub_mdef = -9999999;
		public int hp_mul = -9999999;
		public int atk_mul = -9999999;
		public int matk_mul = -9999999;
		public int def_mul = -9999999;
		public int mdef_mul = -9999999;
		public int atk_add = -9999999;
		public int def_add = -9999999;
		public int hp_add = -9999999;
		public int matk_add = -9999999;
		public int mdef_add = -9999999;
		public int atk_min_mul = -9999999;
		public int atk_min_add = -9999999;
		public int atk_max_mul = -9999999;
		public int atk_max_add = -9999999;
		public int matk_rate_mul = -9999999;
		public int mmiss_rate_mul = -9999999;
		public int matk_rate_add = -9999999;
		public int mmiss_rate_add = -9999999;
		public int atk_rate_mul = -9999999;
		public int miss_rate_mul = -9999999;
		public int atk_rate_add = -9999999;
		public int miss_rate_add = -9999999;
		public int eqp_flvl_total_lvl = -9999999;
		public int eqp_stone_total_lvl = -9999999;
		public int eqp_talent_total_lvl = -9999999;
		public int eqp_fh_total_lvl = -9999999;
		public int skexp = -9999999;
		public int eqp_grdlvl_total_lvl = -9999999;
		public int eqp_suit_total_lvl = -9999999;
		public int eqp_aw_total_lvl_id = -9999999;
		public int eqp_fpe_total_lvl_id = -9999999;
		/// <summary>
		/// Declared here, but both methods put tfexp on the wire right after qexp, with 32 bits;
		/// the declaration order plays no part in the layout.
		/// </summary>
		public int tfexp = -9999999;
		/// <summary>
		/// The four shield fields are uint and default to 0 rather than the sentinel. writebyte
		/// treats 0 as absent, so a real 0 and a missing value reach the reader the same way, and
		/// readbyte leaves an absent shield field at 0.
		/// </summary>
		public uint shield_subdmg;
		public uint shield_recovery_add;
		public uint shield_in_add;
		public uint shield;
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
		public int extra_add_all_atk = -9999999;
		public int extra_sub_all_atk = -9999999;
		public int low_hp_per_extra_sub_all_atk_val = -9999999;
		public int low_hp_per_extra_sub_all_atk = -9999999;
		public int next_add_hp_tm = -9999999;
		public int passive_add_hp_per = -9999999;
	}
	/// <summary>
	/// Null until readbyte runs or a caller sets it; writebyte accepts null and then writes every
	/// field as absent.
	/// </summary>
	public pinfoC pinfo;
	/// <summary>
	/// Sets the inherited msg_type_ to this message's number; t_msg_type holds the same value as a
	/// constant.
	/// </summary>
	public s2c_detail_info_change()
	{
		msg_type_ = 50040;
	}
	/// <summary>
	/// The mirror of readbyte, field for field: a field holding -9999999 (a shield field, 0) is
	/// written as not present.
	/// </summary>
	public override byte[] writebyte()
	{
		// The base call runs first and its returned bytes are discarded; only the bits built below
		// go into the result.
		base.writebyte();
		// Collects the payload. The local helpers below capture this buffer, so every write lands
		// in it in call order.
		BitsArray buff = new BitsArray();
		// A null pinfo is replaced by a default instance, whose fields all hold their absent
		// values, so the output is then only a run of 0 presence bits.
		pinfoC p = pinfo ?? new pinfoC();
		// Writes one presence bit and, only when it is set, the value in the given number of bits.
		// For example, opt(true, 5, 4) writes a 1 bit and then 5 in four bits, five bits in all,
		// while opt(false, 5, 4) writes a single 0 bit.
		void opt(bool exists, uint val, uint bits)
		{
			buff.write_bool(exists);
			if( exists )
				buff.write_uint(val, bits);
		}
		// For fields read back with read_uint: the sentinel decides presence, and the int is cast
		// to uint before writing. For example, strpt = 120 costs 17 bits (1 + 16), while strpt =
		// -9999999 costs 1.
		void optInt(int val, uint bits)
		{
			opt(val != -9999999, (uint)val, bits);
		}
		// Same presence rule as optInt, but the value goes through write_int, which readbyte pairs
		// with read_int instead of read_uint.
		void optSigned(int val, uint bits)
		{
			buff.write_bool(val != -9999999);
			if( val != -9999999 )
				buff.write_int(val, bits);
		}
		// From here the call order is the wire layout and matches readbyte field for field.
		// Inserting, dropping or reordering a call shifts every later field for the reader.
		optInt(p.strpt, 16);
		optInt(p.conpt, 16);
		optInt(p.intept, 16);
		optInt(p.agipt, 16);
		optInt(p.wispt, 16);
		optInt(p.str, 16);
		optInt(p.con, 16);
		optInt(p.inte, 16);
		optInt(p.agi, 16);
		optInt(p.wis, 16);
		optInt(p.stra, 16);
		optInt(p.cona, 16);
		optInt(p.intea, 16);
		optInt(p.agia, 16);
		optInt(p.wisa, 16);
		// These six stats are the only ones sent through optSigned, 24 bits each; readbyte uses
		// read_int for exactly these six.
		optSigned(p.atk_min, 24);
		optSigned(p.atk_max, 24);
		optSigned(p.matk_min, 24);
		optSigned(p.matk_max, 24);
		optSigned(p.def, 24);
		optSigned(p.atk, 24);
		// Widths differ per field (1, 11, 12, 16, 21, 24, 28 or 32 bits), and each must equal the
		// width readbyte uses for the same field.
		optInt(p.criatk, 11);
		optInt(p.cridmg, 24);
		optInt(p.exatk, 11);
		optInt(p.exdmg, 24);
		optInt(p.exper_add, 12);
		optInt(p.dobrate, 11);
		optInt(p.atk_rate, 24);
		optInt(p.miss_rate, 24);
		optInt(p.matk_rate, 24);
		optInt(p.mmiss_rate, 24);
		optInt(p.pkatkrate, 24);
		optInt(p.pkmisrate, 24);
		optInt(p.att_pt, 16);
		// One bit wide, so a present freelot can only be 0 or 1; together with its presence bit it
		// takes two bits.
		optInt(p.freelot, 1);
		optInt(p.combpt, 24);
		optInt(p.wingbpt, 21);
		optInt(p.mntbpt, 21);
		optInt(p.meribpt, 21);
		optInt(p.petbpt, 21);
		optInt(p.atkcdtm, 24);
		optInt(p.qexp, 28);
		// Sent after qexp even though it is declared much later; at 32 bits it covers the whole
		// int once cast to uint.
		optInt(p.tfexp, 32);
		optInt(p.eqp_cloak_bpt, 24);
		optInt(p.extra_add_all_atk_val, 24);
		optInt(p.extra_sub_all_atk_val, 24);
		optInt(p.direct_sub_def, 24);
		optInt(p.direct_add_all_atk, 24);
		optInt(p.mexatk, 24);
		optInt(p.mexper_add, 24);
		optInt(p.direct_sub_all_atk_bak, 24);
		optInt(p.direct_sub_atker_atk, 24);
		optInt(p.matk, 24);
		optInt(p.mdef, 24);
		optInt(p.add_atker_atk, 24);
		optInt(p.add_def, 24);
		optInt(p.sub_mdef, 24);
		optInt(p.hp_mul, 24);
		optInt(p.atk_mul, 16);
		optInt(p.matk_mul, 16);
		optInt(p.def_mul, 16);
		optInt(p.mdef_mul, 16);
		optInt(p.atk_add, 16);
		optInt(p.def_add, 16);
		optInt(p.hp_add, 16);
		optInt(p.matk_add, 16);
		optInt(p.mdef_add, 16);
		optInt(p.atk_min_mul, 16);
		optInt(p.atk_min_add, 16);
		optInt(p.atk_max_mul, 16);
		optInt(p.atk_max_add, 16);
		optInt(p.matk_rate_mul, 16);
		optInt(p.mmiss_rate_mul, 16);
		optInt(p.matk_rate_add, 16);
		optInt(p.mmiss_rate_add, 16);
		optInt(p.atk_rate_mul, 16);
		optInt(p.miss_rate_mul, 16);
		optInt(p.atk_rate_add, 16);
		optInt(p.miss_rate_add, 16);
		optInt(p.eqp_flvl_total_lvl, 24);
		optInt(p.eqp_stone_total_lvl, 24);
		optInt(p.eqp_talent_total_lvl, 24);
		optInt(p.eqp_fh_total_lvl, 24);
		optInt(p.eqp_grdlvl_total_lvl, 24);
		optInt(p.eqp_suit_total_lvl, 24);
		optInt(p.eqp_aw_total_lvl_id, 24);
		optInt(p.eqp_fpe_total_lvl_id, 24);
		// The shield fields go through opt directly with 0 as the absence test, since they are
		// uint and never hold the sentinel. For example, shield = 300 writes a 1 bit plus 300 in
		// 24 bits, while shield = 0 writes a single 0 bit.
		opt(p.shield_subdmg != 0, p.shield_subdmg, 24);
		opt(p.shield_recovery_add != 0, p.shield_recovery_add, 24);
		opt(p.shield_in_add != 0, p.shield_in_add, 24);
		opt(p.shield != 0, p.shield, 24);
		optInt(p.real_mexatk_add_dmg_permill, 24);
		optInt(p.def_die_rate, 24);
		optInt(p.def_die_recover_hp, 24);
		optInt(p.low_hp_per_extra_add_all_atk_val, 24);
		optInt(p.low_hp_per_extra_add_all_atk_rate, 24);
		optInt(p.low_hp_per_extra_add_all_atk, 24);
		optInt(p.low_hp_per_mp2def_val, 24);
		optInt(p.low_hp_per_cost_mp_val, 24);
		optInt(p.low_hp_per_mp2def_rate, 24);
		optInt(p.low_hp_per_mp2def, 24);
		optInt(p.tar_low_hp_per_mexper_add_val, 24);
		optInt(p.tar_low_hp_per_mexper_add, 24);
		optInt(p.def_exper_add, 24);
		optInt(p.def_atk_times_add_atk, 24);
		// With tfexp, these two are the only fields sent at 32 bits; the other fields in this tail
		// use 24.
		optInt(p.extra_add_all_atk, 32);
		optInt(p.extra_sub_all_atk, 32);
		optInt(p.low_hp_per_extra_sub_all_atk_val, 24);
		optInt(p.low_hp_per_extra_sub_all_atk, 24);
		optInt(p.next_add_hp_tm, 24);
		optInt(p.passive_add_hp_per, 24);
		// The second passive_add_hp_per (see readbyte) is left absent, so the first one is kept.
		buff.write_bool(false);
		// Hands the finished bit buffer to msg_bits.pack_rpc with 40 and returns the bytes it
		// produces.
		return msg_bits.pack_rpc(40, buff);
	}
	public override Iclient_requst readbyte(BitsArray buff)
	{
		// The base class sees the buffer before any field of this message is read.
		base.readbyte(buff);
		// A fresh pinfoC on every call, so a field missing from this message keeps its absent
		// value rather than one left from an earlier message.
		pinfo = new pinfoC();
		// Each field follows one pattern: with more than one bit left, read the presence bit, and
		// only if it is true read the value. With one bit or fewer left, && stops before any read,
		// the field is skipped and keeps its default. A shorter payload therefore leaves all its
		// trailing fields absent.
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.strpt = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.conpt = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.intept = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.agipt = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.wispt = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.str = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.con = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.inte = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.agi = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.wis = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.stra = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.cona = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.intea = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.agia = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.wisa = (int)buff.read_uint(16);
		// Signed reads for the six stats that writebyte sends with optSigned; every other int
		// field uses read_uint and a cast to int.
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_min = buff.read_int(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_max = buff.read_int(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.matk_min = buff.read_int(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.matk_max = buff.read_int(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.def = buff.read_int(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk = buff.read_int(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.criatk = (int)buff.read_uint(11);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.cridmg = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.exatk = (int)buff.read_uint(11);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.exdmg = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.exper_add = (int)buff.read_uint(12);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.dobrate = (int)buff.read_uint(11);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_rate = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.miss_rate = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.matk_rate = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.mmiss_rate = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.pkatkrate = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.pkmisrate = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.att_pt = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.freelot = (int)buff.read_uint(1);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.combpt = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.wingbpt = (int)buff.read_uint(21);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.mntbpt = (int)buff.read_uint(21);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.meribpt = (int)buff.read_uint(21);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.petbpt = (int)buff.read_uint(21);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atkcdtm = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.qexp = (int)buff.read_uint(28);
		// tfexp is read here, between qexp and eqp_cloak_bpt, matching writebyte rather than the
		// order of the field declarations.
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.tfexp = (int)buff.read_uint(32);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.eqp_cloak_bpt = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.extra_add_all_atk_val = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.extra_sub_all_atk_val = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.direct_sub_def = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.direct_add_all_atk = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.mexatk = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.mexper_add = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.direct_sub_all_atk_bak = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.direct_sub_atker_atk = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.matk = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.mdef = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.add_atker_atk = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.add_def = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.sub_mdef = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.hp_mul = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_mul = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.matk_mul = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.def_mul = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.mdef_mul = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.def_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.hp_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.matk_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.mdef_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_min_mul = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_min_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_max_mul = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_max_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.matk_rate_mul = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.mmiss_rate_mul = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.matk_rate_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.mmiss_rate_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_rate_mul = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.miss_rate_mul = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.atk_rate_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.miss_rate_add = (int)buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.eqp_flvl_total_lvl = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.eqp_stone_total_lvl = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.eqp_talent_total_lvl = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.eqp_fh_total_lvl = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.eqp_grdlvl_total_lvl = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.eqp_suit_total_lvl = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.eqp_aw_total_lvl_id = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.eqp_fpe_total_lvl_id = (int)buff.read_uint(24);
		// Shield values are stored as read, with no cast, since the fields are uint; when absent
		// they stay 0.
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.shield_subdmg = buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.shield_recovery_add = buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.shield_in_add = buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.shield = buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.real_mexatk_add_dmg_permill = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.def_die_rate = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.def_die_recover_hp = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.low_hp_per_extra_add_all_atk_val = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.low_hp_per_extra_add_all_atk_rate = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.low_hp_per_extra_add_all_atk = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.low_hp_per_mp2def_val = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.low_hp_per_cost_mp_val = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.low_hp_per_mp2def_rate = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.low_hp_per_mp2def = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.tar_low_hp_per_mexper_add_val = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.tar_low_hp_per_mexper_add = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.def_exper_add = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.def_atk_times_add_atk = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.extra_add_all_atk = (int)buff.read_uint(32);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.extra_sub_all_atk = (int)buff.read_uint(32);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.low_hp_per_extra_sub_all_atk_val = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.low_hp_per_extra_sub_all_atk = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.next_add_hp_tm = (int)buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.passive_add_hp_per = (int)buff.read_uint(24);
		// A second presence bit for passive_add_hp_per. When it is set, its value overwrites the
		// one read just before; writebyte always sends this bit as 0.
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			pinfo.passive_add_hp_per = (int)buff.read_uint(24);
		// Returns this same object, now holding the parsed pinfo.
		return this;
	}
} // end of s2c_detail_info_change
} // end of namespace
