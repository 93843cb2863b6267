/*
 * Item and equipment replies sent from server to client, plus the msg_bits helpers some of them
 * call for nested records. Each class's writebyte fills a BitsArray in a fixed field order and
 * width and passes it to msg_bits.pack_rpc with the message number minus 50000; its readbyte reads
 * the same fields back in the same order. Integer fields that may be absent start at -9999999 and
 * travel behind a presence bit, and objects and lists do the same with null. The two
 * equipment-change messages share write_eqp_change and read_eqp_change. The split and combine
 * replies use per-class readers and writers for their nested source and target stacks.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	/// <summary>
	/// Buy reply. res 1 is success; each price that was paid is sent, the others stay -9999999.
	/// </summary>
	[MessagePortalAttribute(50062)]
	public class s2c_buy_item_res : Protocol_base
	{
		public const ushort t_msg_type = 50062;
		public int res;
		/// <summary>
		/// -9999999 marks a field as not sent: writebyte sends a field only when it is greater than
		/// this, and readbyte leaves the default in place when the flag is 0.
		/// </summary>
		public int gift_cid = -9999999;
		public int yb = -9999999;
		public int gld = -9999999;
		public int bndyb = -9999999;
		public int hexp = -9999999;
		/// <summary>
		/// tmgx_pt and dmispt have no presence bit and are always written, as 32-bit unsigned
		/// values.
		/// </summary>
		public uint tmgx_pt;
		public int ybpt = -9999999;
		public int clang = -9999999;
		public int shoppt = -9999999;
		public int lotexpt = -9999999;
		public uint dmispt;
		public List<EquipInfo> itms;

		public s2c_buy_item_res()
		{
			msg_type_ = 50062;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// res goes out signed in 16 bits, ahead of every optional field.
			ba.write_int(res, 16);
			// Worked example: yb = 0 writes bit 1 then 32 bits, and yb left at -9999999 writes bit
			// 0 only. Any value at or below -9999999, say -10000000, is also dropped and decodes
			// as -9999999.
			ba.write_bool(gift_cid > -9999999);
			if (gift_cid > -9999999)
				ba.write_int(gift_cid, 32);
			ba.write_bool(yb > -9999999);
			if (yb > -9999999)
				ba.write_int(yb, 32);
			ba.write_bool(gld > -9999999);
			if (gld > -9999999)
				ba.write_int(gld, 32);
			ba.write_bool(bndyb > -9999999);
			if (bndyb > -9999999)
				ba.write_int(bndyb, 32);
			ba.write_bool(hexp > -9999999);
			if (hexp > -9999999)
				ba.write_int(hexp, 32);
			// This fixed field sits between the optional ones. The reader must take these 32 bits
			// right after the hexp flag (and its value, if present), so moving it on one side only
			// misaligns everything after it.
			ba.write_uint(tmgx_pt, 32);
			ba.write_bool(ybpt > -9999999);
			if (ybpt > -9999999)
				ba.write_int(ybpt, 32);
			ba.write_bool(clang > -9999999);
			if (clang > -9999999)
				ba.write_int(clang, 32);
			ba.write_bool(shoppt > -9999999);
			if (shoppt > -9999999)
				ba.write_int(shoppt, 32);
			ba.write_bool(lotexpt > -9999999);
			if (lotexpt > -9999999)
				ba.write_int(lotexpt, 32);
			ba.write_uint(dmispt, 32);
			ba.write_bool(itms != null);
			if (itms != null)
			{
				// The 10-bit count allows 0 to 1023 EquipInfo records.
				ba.write_uint((uint)itms.Count, 10);
				foreach (EquipInfo e0 in itms)
					msg_bits.write_EquipInfo(ba, e0);
			}
			return msg_bits.pack_rpc(62, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			// Each read_bool here pairs with one write_bool in writebyte, in the same order;
			// reading the flags in another order would put values into the wrong fields.
			if (buff.read_bool())
				gift_cid = buff.read_int(32);
			if (buff.read_bool())
				yb = buff.read_int(32);
			if (buff.read_bool())
				gld = buff.read_int(32);
			if (buff.read_bool())
				bndyb = buff.read_int(32);
			if (buff.read_bool())
				hexp = buff.read_int(32);
			tmgx_pt = buff.read_uint(32);
			if (buff.read_bool())
				ybpt = buff.read_int(32);
			if (buff.read_bool())
				clang = buff.read_int(32);
			if (buff.read_bool())
				shoppt = buff.read_int(32);
			if (buff.read_bool())
				lotexpt = buff.read_int(32);
			dmispt = buff.read_uint(32);
			if (buff.read_bool())
			{
				// The list is created only when the flag is 1, so a 0 flag leaves itms null on a
				// fresh instance.
				itms = new List<EquipInfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					itms.Add(msg_bits.read_EquipInfo(buff));
			}
			return this;
		}
	}

	/// <summary>
	/// Item list: sold 0 is the bag, 2 the warehouse and 3 the temporary store.
	/// </summary>
	[MessagePortalAttribute(50065)]
	public class s2c_get_items_res : Protocol_base
	{
		public const ushort t_msg_type = 50065;
		public uint sold;
		public uint prepo;
		public itemInfo info;

		public s2c_get_items_res()
		{
			msg_type_ = 50065;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// sold gets only 2 bits, so it holds 0 to 3, and prepo gets 16 bits, 0 to 65,535.
			ba.write_uint(sold, 2);
			ba.write_uint(prepo, 16);
			ba.write_bool(info != null);
			if (info != null)
				msg_bits.write_itemInfo(ba, info);
			return msg_bits.pack_rpc(65, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			sold = buff.read_uint(2);
			prepo = buff.read_uint(16);
			if (buff.read_bool())
				info = msg_bits.read_itemInfo(buff);
			return this;
		}
	}

	/// <summary>
	/// Split reply: frm is the stack split from, to the new stack.
	/// </summary>
	[MessagePortalAttribute(50066)]
	public class s2c_split_item_res : Protocol_base
	{
		public const ushort t_msg_type = 50066;
		public int res;
		public frmC frm;
		public toC to;

		public s2c_split_item_res()
		{
			msg_type_ = 50066;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			// frm is written first, then to, each behind its own presence bit and through the
			// nested helpers in msg_bits.
			ba.write_bool(frm != null);
			if (frm != null)
				msg_bits.write_s2c_split_item_res_frmC(ba, frm);
			ba.write_bool(to != null);
			if (to != null)
				msg_bits.write_s2c_split_item_res_toC(ba, to);
			return msg_bits.pack_rpc(66, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			if (buff.read_bool())
				frm = msg_bits.read_s2c_split_item_res_frmC(buff);
			if (buff.read_bool())
				to = msg_bits.read_s2c_split_item_res_toC(buff);
			return this;
		}

		/// <summary>
		/// The source stack: id in 32 bits and cnt in 16 bits on the wire.
		/// </summary>
		public class frmC
		{
			public uint id;
			public uint cnt;
		}

		public class toC
		{
			public uint id;
			public uint cnt;
		}
	}

	/// <summary>
	/// Combine reply: to is the stack combined into, frm the source with what is left of it.
	/// </summary>
	[MessagePortalAttribute(50067)]
	public class s2c_combine_item_res : Protocol_base
	{
		public const ushort t_msg_type = 50067;
		public int res;
		public toC to;
		public frmC frm;

		public s2c_combine_item_res()
		{
			msg_type_ = 50067;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Here to comes before frm, the reverse of s2c_split_item_res; the reader below keeps
			// the same order.
			ba.write_int(res, 16);
			ba.write_bool(to != null);
			if (to != null)
				msg_bits.write_s2c_combine_item_res_toC(ba, to);
			ba.write_bool(frm != null);
			if (frm != null)
				msg_bits.write_s2c_combine_item_res_frmC(ba, frm);
			return msg_bits.pack_rpc(67, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			if (buff.read_bool())
				to = msg_bits.read_s2c_combine_item_res_toC(buff);
			if (buff.read_bool())
				frm = msg_bits.read_s2c_combine_item_res_frmC(buff);
			return this;
		}

		public class toC
		{
			public uint id;
			public uint cnt;
		}

		/// <summary>
		/// left uses the same 16-bit slot that cnt does in toC.
		/// </summary>
		public class frmC
		{
			public uint id;
			public uint left;
		}
	}

	[MessagePortalAttribute(50068)]
	public class s2c_use_uitem_res : Protocol_base
	{
		public const ushort t_msg_type = 50068;
		public int res;

		public s2c_use_uitem_res()
		{
			msg_type_ = 50068;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			return msg_bits.pack_rpc(68, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			return this;
		}
	}

	/// <summary>
	/// The answer to c2s_change_eqp: rmv lists the worn ids taken off (to the bag), add the piece put on.
	/// </summary>
	[MessagePortalAttribute(50069)]
	public class s2c_change_eqp_res : Protocol_base
	{
		public const ushort t_msg_type = 50069;
		public int res;
		public List<uint> rmv;
		public EquipInfo add;

		public s2c_change_eqp_res()
		{
			msg_type_ = 50069;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			// The rmv list and the add piece are written by the shared helper, after the signed
			// 16-bit res.
			msg_bits.write_eqp_change(ba, rmv, add);
			return msg_bits.pack_rpc(69, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			// Both out fields are reassigned by read_eqp_change, and each is null when its flag is
			// 0.
			msg_bits.read_eqp_change(buff, out rmv, out add);
			return this;
		}
	}

	/// <summary>
	/// Another player's equipment: rmv lists the ids taken off, add the piece put on.
	/// </summary>
	[MessagePortalAttribute(50070)]
	public class s2c_other_eqp_change : Protocol_base
	{
		public const ushort t_msg_type = 50070;
		public uint iid;
		public List<uint> rmv;
		public EquipInfo add;

		public s2c_other_eqp_change()
		{
			msg_type_ = 50070;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// iid travels in 12 bits, 0 to 4095, before the shared equipment-change block.
			ba.write_uint(iid, 12);
			msg_bits.write_eqp_change(ba, rmv, add);
			return msg_bits.pack_rpc(70, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			iid = buff.read_uint(12);
			msg_bits.read_eqp_change(buff, out rmv, out add);
			return this;
		}
	}

	[MessagePortalAttribute(50071)]
	public class s2c_delete_item_res : Protocol_base
	{
		public const ushort t_msg_type = 50071;
		public int res;
		public uint id;

		public s2c_delete_item_res()
		{
			msg_type_ = 50071;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			ba.write_uint(id, 32);
			return msg_bits.pack_rpc(71, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			id = buff.read_uint(32);
			return this;
		}
	}

	[MessagePortalAttribute(50072)]
	public class s2c_eqp_forge_res : Protocol_base
	{
		public const ushort t_msg_type = 50072;
		/// <summary>
		/// The piece forged and what changed on it (BagPacks.WhenEqpForgeRes): its enchant, its soul level, a gem slot
		/// opened, its awaken level, its transfer level; -1 or null where nothing changed.
		/// </summary>
		public msg_eqp_forge_succ succ;

		public s2c_eqp_forge_res()
		{
			msg_type_ = 50072;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// succ's fields are written inline rather than through a msg_bits helper; the reader
			// below repeats the same layout by hand, so both must change together.
			ba.write_bool(succ != null);
			if (succ != null)
			{
				// id is an int cast to uint for the 32-bit write, and readbyte casts it back to
				// int.
				ba.write_uint((uint)succ.id, 32);
				ba.write_bool(succ.addition_att != null);
				if (succ.addition_att != null)
				{
					ba.write_uint(succ.addition_att.att_id, 32);
					ba.write_uint(succ.addition_att.att_lvl, 32);
				}
				// fh and aw are written with write_int in 16 bits, and idx and t_lvl in 8 bits, as
				// signed values.
				ba.write_int(succ.fh, 16);
				ba.write_int(succ.idx, 8);
				ba.write_bool(succ.is_active);
				ba.write_int(succ.aw, 16);
				ba.write_int(succ.t_lvl, 8);
			}
			return msg_bits.pack_rpc(72, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// When read_bits_available() reports 1 or less, the flag is not read and succ stays
			// null, so a message with an empty body still decodes.
			if (buff.read_bits_available() > 1 && buff.read_bool())
			{
				succ = new msg_eqp_forge_succ();
				succ.id = (int)buff.read_uint(32);
				if (buff.read_bool())
				{
					succ.addition_att = new msg_eqp_forge_addition_att();
					succ.addition_att.att_id = buff.read_uint(32);
					succ.addition_att.att_lvl = buff.read_uint(32);
				}
				succ.fh = buff.read_int(16);
				succ.idx = buff.read_int(8);
				succ.is_active = buff.read_bool();
				succ.aw = buff.read_int(16);
				succ.t_lvl = buff.read_int(8);
			}
			return this;
		}
	}

	[MessagePortalAttribute(50103)]
	public class s2c_itm_merge_res : Protocol_base
	{
		public const ushort t_msg_type = 50103;
		public int res;

		public s2c_itm_merge_res()
		{
			msg_type_ = 50103;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// This reply carries only the signed 16-bit res, like s2c_use_uitem_res.
			ba.write_int(res, 16);
			return msg_bits.pack_rpc(103, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			return this;
		}
	}
}

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		/// <summary>
		/// msg_bits is partial, so these helpers sit beside the message classes that own the nested
		/// types. Write and read must keep id (32 bits) before cnt (16 bits).
		/// </summary>
		public static void write_s2c_split_item_res_frmC(BitsArray ba, s2c_split_item_res.frmC v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.cnt, 16);
		}

		public static s2c_split_item_res.frmC read_s2c_split_item_res_frmC(BitsArray buff)
		{
			// Returns a new frmC on each call; the caller stores it in the message.
			s2c_split_item_res.frmC v = new s2c_split_item_res.frmC();
			v.id = buff.read_uint(32);
			v.cnt = buff.read_uint(16);
			return v;
		}

		public static void write_s2c_split_item_res_toC(BitsArray ba, s2c_split_item_res.toC v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.cnt, 16);
		}

		public static s2c_split_item_res.toC read_s2c_split_item_res_toC(BitsArray buff)
		{
			s2c_split_item_res.toC v = new s2c_split_item_res.toC();
			v.id = buff.read_uint(32);
			v.cnt = buff.read_uint(16);
			return v;
		}
	}
}

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_s2c_combine_item_res_toC(BitsArray ba, s2c_combine_item_res.toC v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.cnt, 16);
		}

		public static s2c_combine_item_res.toC read_s2c_combine_item_res_toC(BitsArray buff)
		{
			s2c_combine_item_res.toC v = new s2c_combine_item_res.toC();
			v.id = buff.read_uint(32);
			v.cnt = buff.read_uint(16);
			return v;
		}

		public static void write_s2c_combine_item_res_frmC(BitsArray ba, s2c_combine_item_res.frmC v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.left, 16);
		}

		public static s2c_combine_item_res.frmC read_s2c_combine_item_res_frmC(BitsArray buff)
		{
			s2c_combine_item_res.frmC v = new s2c_combine_item_res.frmC();
			v.id = buff.read_uint(32);
			v.left = buff.read_uint(16);
			return v;
		}

		/// <summary>
		/// An equipment change as s2c_change_eqp_res and s2c_other_eqp_change carry it: the ids taken off, the piece put on.
		/// </summary>
		public static void write_eqp_change(BitsArray ba, List<uint> rmv, EquipInfo add)
		{
			// Same null-versus-empty rule as the message lists: a null rmv writes one 0 bit, and
			// an empty list writes 1 and a 10-bit count of 0.
			ba.write_bool(rmv != null);
			if (rmv != null)
			{
				ba.write_uint((uint)rmv.Count, 10);
				foreach (uint e0 in rmv)
					ba.write_uint(e0, 32);
			}
			ba.write_bool(add != null);
			if (add != null)
				msg_bits.write_EquipInfo(ba, add);
		}

		public static void read_eqp_change(BitsArray buff, out List<uint> rmv, out EquipInfo add)
		{
			// C# requires both out parameters to be assigned on every path, so they start null and
			// stay null when their flags are 0.
			rmv = null;
			add = null;
			if (buff.read_bool())
			{
				rmv = new List<uint>();
				// Worked example: a count of 2 reads two 32-bit ids, then the add flag.
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					rmv.Add(buff.read_uint(32));
			}
			if (buff.read_bool())
				add = msg_bits.read_EquipInfo(buff);
		}
	}
}
