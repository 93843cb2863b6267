/*
 * Bit-stream writers and readers for item records, built in layers: write_EquipInfo and
 * write_ShopItmsInfo first call write_ItemInfo, which first calls write_BaseItemInfo, and the
 * fill_ methods read the same layers in the same order, so a change to one layer shifts the layout
 * of every record built on it. The read_ methods create an instance and pass it to the matching
 * fill_ method, except for the small StoneInfo, AdditionAttInfo, Wh and Btatt records, which are
 * read directly. Optional data goes behind a presence bit: null references and ints at or below
 * -9999999 write only a 0 bit.
 */
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_EquipInfo(BitsArray ba, EquipInfo v)
		{
			// The ItemInfo part is written first, and fill_EquipInfo reads it first too; the
			// EquipInfo fields follow.
			write_ItemInfo(ba, v);
			ba.write_uint(v.avatar_id, 32);
			ba.write_uint(v.avatar_expire, 32);
			ba.write_uint(v.make_att, 32);
			ba.write_bool(v.exatt_show);
			ba.write_bool(v.add_att);
		}

		public static EquipInfo read_EquipInfo(BitsArray buff)
		{
			EquipInfo v = new EquipInfo();
			fill_EquipInfo(buff, v);
			return v;
		}

		public static void fill_EquipInfo(BitsArray buff, EquipInfo v)
		{
			fill_ItemInfo(buff, v);
			v.avatar_id = buff.read_uint(32);
			v.avatar_expire = buff.read_uint(32);
			v.make_att = buff.read_uint(32);
			v.exatt_show = buff.read_bool();
			v.add_att = buff.read_bool();
		}

		public static void write_ItemInfo(BitsArray ba, ItemInfo v)
		{
			write_BaseItemInfo(ba, v);
			// flvl has 5 bits, so it holds 0 to 31.
			ba.write_uint(v.flvl, 5);
			ba.write_uint(v.fpt, 32);
			ba.write_uint(v.fp, 32);
			ba.write_int(v.exatt, 32);
			ba.write_int(v.ex_att_grp, 32);
			ba.write_uint(v.flag, 32);
			ba.write_bool(v.stn != null);
			if (v.stn != null)
			{
				// The stone count has 10 bits, so 0 to 1023 stones fit.
				ba.write_uint((uint)v.stn.Count, 10);
				foreach (StoneInfo e0 in v.stn)
					msg_bits.write_StoneInfo(ba, e0);
			}
			// veriex_cnt, fh and dura are always sent as full 32-bit values, with no presence bit.
			ba.write_uint(v.veriex_cnt, 32);
			ba.write_bool(v.addition_att != null);
			if (v.addition_att != null)
				msg_bits.write_AdditionAttInfo(ba, v.addition_att);
			ba.write_uint(v.fh, 32);
			ba.write_uint(v.dura, 32);
			ba.write_bool(v.wh != null);
			if (v.wh != null)
				msg_bits.write_Wh(ba, v.wh);
			ba.write_uint(v.bcnt, 32);
			ba.write_uint(v.kcnt, 32);
			ba.write_bool(v.brk);
			ba.write_uint(v.t_lvl, 32);
			// Optional ints use -9999999 as the cutoff: flvl_exp = 5 writes a 1 bit and then 32
			// bits of 5, while flvl_exp = -9999999 writes only a 0 bit. The same rule holds for aw
			// through gs_lock and for lolvl below.
			ba.write_bool(v.flvl_exp > -9999999);
			if (v.flvl_exp > -9999999)
				ba.write_int(v.flvl_exp, 32);
			ba.write_uint(v.gpid, 32);
			ba.write_bool(v.aw > -9999999);
			if (v.aw > -9999999)
				ba.write_int(v.aw, 32);
			ba.write_bool(v.aw_sk > -9999999);
			if (v.aw_sk > -9999999)
				ba.write_int(v.aw_sk, 32);
			ba.write_bool(v.aw_sk_lvl > -9999999);
			if (v.aw_sk_lvl > -9999999)
				ba.write_int(v.aw_sk_lvl, 32);
			ba.write_bool(v.grdlvl > -9999999);
			if (v.grdlvl > -9999999)
				ba.write_int(v.grdlvl, 32);
			ba.write_bool(v.fpe_lvl > -9999999);
			if (v.fpe_lvl > -9999999)
				ba.write_int(v.fpe_lvl, 32);
			ba.write_bool(v.fpe_exp > -9999999);
			if (v.fpe_exp > -9999999)
				ba.write_int(v.fpe_exp, 32);
			ba.write_bool(v.suit_lvl > -9999999);
			if (v.suit_lvl > -9999999)
				ba.write_int(v.suit_lvl, 32);
			ba.write_bool(v.gs_lvl > -9999999);
			if (v.gs_lvl > -9999999)
				ba.write_int(v.gs_lvl, 32);
			ba.write_bool(v.gs_exp > -9999999);
			if (v.gs_exp > -9999999)
				ba.write_int(v.gs_exp, 32);
			ba.write_bool(v.gs_achive > -9999999);
			if (v.gs_achive > -9999999)
				ba.write_int(v.gs_achive, 32);
			ba.write_bool(v.gs_lock > -9999999);
			if (v.gs_lock > -9999999)
				ba.write_int(v.gs_lock, 32);
			ba.write_bool(v.btatt != null);
			if (v.btatt != null)
			{
				// btatt and tmpbtatt each get their own presence bit and 10-bit count, so a null
				// list and an empty list are sent differently.
				ba.write_uint((uint)v.btatt.Count, 10);
				foreach (Btatt e0 in v.btatt)
					msg_bits.write_Btatt(ba, e0);
			}
			ba.write_bool(v.tmpbtatt != null);
			if (v.tmpbtatt != null)
			{
				ba.write_uint((uint)v.tmpbtatt.Count, 10);
				foreach (Btatt e0 in v.tmpbtatt)
					msg_bits.write_Btatt(ba, e0);
			}
			ba.write_bool(v.lolvl > -9999999);
			if (v.lolvl > -9999999)
				ba.write_int(v.lolvl, 32);
		}

		public static ItemInfo read_ItemInfo(BitsArray buff)
		{
			ItemInfo v = new ItemInfo();
			fill_ItemInfo(buff, v);
			return v;
		}

		public static void fill_ItemInfo(BitsArray buff, ItemInfo v)
		{
			// The base item fields come first, matching write_ItemInfo.
			fill_BaseItemInfo(buff, v);
			v.flvl = buff.read_uint(5);
			v.fpt = buff.read_uint(32);
			v.fp = buff.read_uint(32);
			v.exatt = buff.read_int(32);
			v.ex_att_grp = buff.read_int(32);
			v.flag = buff.read_uint(32);
			if (buff.read_bool())
			{
				v.stn = new List<StoneInfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.stn.Add(msg_bits.read_StoneInfo(buff));
			}
			v.veriex_cnt = buff.read_uint(32);
			if (buff.read_bool())
				v.addition_att = msg_bits.read_AdditionAttInfo(buff);
			v.fh = buff.read_uint(32);
			v.dura = buff.read_uint(32);
			if (buff.read_bool())
				v.wh = msg_bits.read_Wh(buff);
			v.bcnt = buff.read_uint(32);
			v.kcnt = buff.read_uint(32);
			v.brk = buff.read_bool();
			v.t_lvl = buff.read_uint(32);
			// When the bit is 0 the field is not assigned, so v keeps whatever value it had before
			// fill_ItemInfo ran.
			if (buff.read_bool())
				v.flvl_exp = buff.read_int(32);
			v.gpid = buff.read_uint(32);
			if (buff.read_bool())
				v.aw = buff.read_int(32);
			if (buff.read_bool())
				v.aw_sk = buff.read_int(32);
			if (buff.read_bool())
				v.aw_sk_lvl = buff.read_int(32);
			if (buff.read_bool())
				v.grdlvl = buff.read_int(32);
			if (buff.read_bool())
				v.fpe_lvl = buff.read_int(32);
			if (buff.read_bool())
				v.fpe_exp = buff.read_int(32);
			if (buff.read_bool())
				v.suit_lvl = buff.read_int(32);
			if (buff.read_bool())
				v.gs_lvl = buff.read_int(32);
			if (buff.read_bool())
				v.gs_exp = buff.read_int(32);
			if (buff.read_bool())
				v.gs_achive = buff.read_int(32);
			if (buff.read_bool())
				v.gs_lock = buff.read_int(32);
			if (buff.read_bool())
			{
				v.btatt = new List<Btatt>();
				// n0 counts down from the length read, so a length of 0 gives an empty but
				// non-null list.
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.btatt.Add(msg_bits.read_Btatt(buff));
			}
			if (buff.read_bool())
			{
				v.tmpbtatt = new List<Btatt>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.tmpbtatt.Add(msg_bits.read_Btatt(buff));
			}
			if (buff.read_bool())
				v.lolvl = buff.read_int(32);
		}

		public static void write_BaseItemInfo(BitsArray ba, BaseItemInfo v)
		{
			ba.write_uint(v.id, 32);
			// tpid and cnt have 16 bits each, so they hold 0 to 65535; id, expire and qual have
			// 32.
			ba.write_uint(v.tpid, 16);
			ba.write_bool(v.bnd);
			ba.write_uint(v.cnt, 16);
			ba.write_uint(v.expire, 32);
			ba.write_bool(v.pick);
			ba.write_uint(v.qual, 32);
			ba.write_int(v.index, 32);
		}

		public static BaseItemInfo read_BaseItemInfo(BitsArray buff)
		{
			BaseItemInfo v = new BaseItemInfo();
			fill_BaseItemInfo(buff, v);
			return v;
		}

		public static void fill_BaseItemInfo(BitsArray buff, BaseItemInfo v)
		{
			// fill_BaseItemInfo is the innermost layer, so its fields are the first bits read for
			// EquipInfo, ItemInfo and ShopItmsInfo records.
			v.id = buff.read_uint(32);
			v.tpid = buff.read_uint(16);
			v.bnd = buff.read_bool();
			v.cnt = buff.read_uint(16);
			v.expire = buff.read_uint(32);
			v.pick = buff.read_bool();
			v.qual = buff.read_uint(32);
			v.index = buff.read_int(32);
		}

		public static void write_StoneInfo(BitsArray ba, StoneInfo v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.tpid, 16);
			ba.write_bool(v.bnd);
			ba.write_uint(v.idx, 32);
			// is_active is a Variant: when it is not null, its _bool value goes out as one bit
			// after the presence bit.
			ba.write_bool(v.is_active != null);
			if (v.is_active != null)
				ba.write_bool(v.is_active._bool);
			ba.write_uint(v.grade, 32);
		}

		public static StoneInfo read_StoneInfo(BitsArray buff)
		{
			StoneInfo v = new StoneInfo();
			v.id = buff.read_uint(32);
			v.tpid = buff.read_uint(16);
			v.bnd = buff.read_bool();
			v.idx = buff.read_uint(32);
			if (buff.read_bool())
				v.is_active = new Variant(buff.read_bool());
			v.grade = buff.read_uint(32);
			return v;
		}

		public static void write_AdditionAttInfo(BitsArray ba, AdditionAttInfo v)
		{
			ba.write_uint(v.att_id, 32);
			ba.write_uint(v.att_lvl, 32);
		}

		public static AdditionAttInfo read_AdditionAttInfo(BitsArray buff)
		{
			AdditionAttInfo v = new AdditionAttInfo();
			v.att_id = buff.read_uint(32);
			v.att_lvl = buff.read_uint(32);
			return v;
		}

		/// <summary>
		/// Wh carries no bits of its own, so in write_ItemInfo only the presence bit before it
		/// reaches the stream.
		/// </summary>
		public static void write_Wh(BitsArray ba, Wh v)
		{
		}

		public static Wh read_Wh(BitsArray buff)
		{
			// Nothing is read, so a wh that was sent comes back as a new, empty Wh.
			Wh v = new Wh();
			return v;
		}

		public static void write_Btatt(BitsArray ba, Btatt v)
		{
			// Each of id, lvl and idx is optional under the -9999999 cutoff, so a Btatt takes 3 to
			// 99 bits: 3 presence bits plus 32 for each value that is present.
			ba.write_bool(v.id > -9999999);
			if (v.id > -9999999)
				ba.write_int(v.id, 32);
			ba.write_bool(v.lvl > -9999999);
			if (v.lvl > -9999999)
				ba.write_int(v.lvl, 32);
			ba.write_bool(v.idx > -9999999);
			if (v.idx > -9999999)
				ba.write_int(v.idx, 32);
		}

		public static Btatt read_Btatt(BitsArray buff)
		{
			Btatt v = new Btatt();
			// A field whose bit is 0 stays at the value the new Btatt starts with.
			if (buff.read_bool())
				v.id = buff.read_int(32);
			if (buff.read_bool())
				v.lvl = buff.read_int(32);
			if (buff.read_bool())
				v.idx = buff.read_int(32);
			return v;
		}

		public static void write_ShopItmsInfo(BitsArray ba, ShopItmsInfo v)
		{
			// A shop item is a full ItemInfo followed by its shop fields; fill_ShopItmsInfo reads
			// them in the same order.
			write_ItemInfo(ba, v);
			ba.write_uint(v.cntleft, 32);
			ba.write_uint(v.stm, 32);
			ba.write_uint(v.estm, 32);
			ba.write_uint(v.dstm, 32);
			ba.write_uint(v.destm, 32);
			ba.write_uint(v.sl_stm, 32);
			ba.write_uint(v.sl_estm, 32);
			ba.write_uint(v.yb, 32);
			ba.write_uint(v.pcnt, 32);
			ba.write_uint(v.item_id, 32);
			ba.write_uint(v.broadcast, 32);
			ba.write_uint(v.idx, 32);
			ba.write_uint(v.showeff, 32);
			ba.write_uint(v.daycanbuy, 32);
			ba.write_uint(v.discnt, 32);
			ba.write_uint(v.page, 32);
			ba.write_uint(v.bndyb, 32);
			ba.write_uint(v.hexp, 32);
			// desc follows the same presence-bit rule as the other strings.
			ba.write_bool(v.desc != null);
			if (v.desc != null)
				ba.write_str(v.desc);
			ba.write_bool(v.showred);
		}

		public static ShopItmsInfo read_ShopItmsInfo(BitsArray buff)
		{
			ShopItmsInfo v = new ShopItmsInfo();
			fill_ShopItmsInfo(buff, v);
			return v;
		}

		public static void fill_ShopItmsInfo(BitsArray buff, ShopItmsInfo v)
		{
			fill_ItemInfo(buff, v);
			v.cntleft = buff.read_uint(32);
			v.stm = buff.read_uint(32);
			v.estm = buff.read_uint(32);
			v.dstm = buff.read_uint(32);
			v.destm = buff.read_uint(32);
			v.sl_stm = buff.read_uint(32);
			v.sl_estm = buff.read_uint(32);
			v.yb = buff.read_uint(32);
			v.pcnt = buff.read_uint(32);
			v.item_id = buff.read_uint(32);
			v.broadcast = buff.read_uint(32);
			v.idx = buff.read_uint(32);
			v.showeff = buff.read_uint(32);
			v.daycanbuy = buff.read_uint(32);
			v.discnt = buff.read_uint(32);
			v.page = buff.read_uint(32);
			v.bndyb = buff.read_uint(32);
			v.hexp = buff.read_uint(32);
			if (buff.read_bool())
				v.desc = buff.read_str();
			// showred is the last bit read, matching the last bit written.
			v.showred = buff.read_bool();
		}
	}
}
