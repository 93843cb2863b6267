/*
 * Defines the auction server messages and the shared auction item layout. Each message class sets
 * its type number in the constructor and carries the same number in its MessagePortalAttribute.
 * writebyte calls the base writer, fills a fresh BitsArray with the fields and passes it to
 * msg_bits.pack_rpc. readbyte runs the base reader and then consumes the same fields in the same
 * order. s2c_add_auc_itm_res builds on auc_itm, so it reuses write_auc_itm and fill_auc_itm before
 * adding its own costs.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	/// <summary>
	/// An item on sale: whose (cid), the item, its prices, and whether it is listed again (readd).
	/// </summary>
	public class auc_itm : Protocol_base
	{
		public uint auctp;
		public uint cid;
		public uint itmid;
		public EquipInfo itm;
		/// <summary>
		/// Prices and bids start at -9999999, the value the encoder treats as absent; only a value
		/// above it is transmitted.
		/// </summary>
		public int gld = -9999999;
		public int yb = -9999999;
		public int gld_bid = -9999999;
		public int yb_bid = -9999999;
		public bool readd;
		public uint tm;
	}

	[MessagePortalAttribute(50200)]
	public class s2c_add_auc_itm_res : auc_itm
	{
		public const ushort t_msg_type = 50200;
		public uint gld_cost;
		public uint yb_cost;

		public s2c_add_auc_itm_res()
		{
			msg_type_ = 50200;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The inherited auc_itm fields come first, then the two 32-bit costs; readbyte reads
			// them in the same sequence through fill_auc_itm.
			msg_bits.write_auc_itm(ba, this);
			ba.write_uint(gld_cost, 32);
			ba.write_uint(yb_cost, 32);
			return msg_bits.pack_rpc(200, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// fill_auc_itm writes into this instance instead of creating a new auc_itm, so the
			// inherited fields land on the response itself.
			msg_bits.fill_auc_itm(buff, this);
			gld_cost = buff.read_uint(32);
			yb_cost = buff.read_uint(32);
			return this;
		}
	}

	[MessagePortalAttribute(50201)]
	public class s2c_rmv_auc_itm_res : Protocol_base
	{
		public const ushort t_msg_type = 50201;
		public uint auctp;
		public uint itmid;

		public s2c_rmv_auc_itm_res()
		{
			msg_type_ = 50201;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// auctp gets 2 bits here, so only values 0 to 3 fit; itmid takes 32 bits.
			ba.write_uint(auctp, 2);
			ba.write_uint(itmid, 32);
			return msg_bits.pack_rpc(201, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			auctp = buff.read_uint(2);
			itmid = buff.read_uint(32);
			return this;
		}
	}

	[MessagePortalAttribute(50202)]
	public class s2c_buy_auc_itm_res : Protocol_base
	{
		public const ushort t_msg_type = 50202;
		public uint auctp;
		public uint itmid;
		public uint gld_cost;
		public uint yb_cost;

		public s2c_buy_auc_itm_res()
		{
			msg_type_ = 50202;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(auctp, 2);
			ba.write_uint(itmid, 32);
			ba.write_uint(gld_cost, 32);
			ba.write_uint(yb_cost, 32);
			return msg_bits.pack_rpc(202, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			auctp = buff.read_uint(2);
			itmid = buff.read_uint(32);
			gld_cost = buff.read_uint(32);
			yb_cost = buff.read_uint(32);
			return this;
		}
	}

	/// <summary>
	/// A shop's list: auctp 0 with a cid is that player's shop, with its income (yb) and size
	/// (maxi).
	/// </summary>
	[MessagePortalAttribute(50203)]
	public class s2c_get_ply_auc_list_res : Protocol_base
	{
		public const ushort t_msg_type = 50203;
		public int auctp;
		public uint cid;
		public uint yb;
		public uint maxi;
		public List<auc_itm> itms;

		public s2c_get_ply_auc_list_res()
		{
			msg_type_ = 50203;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Here auctp is signed and 4 bits wide, unlike the 2-bit unsigned auctp inside
			// auc_itm. maxi gets 8 bits (0 to 255).
			ba.write_int(auctp, 4);
			ba.write_uint(cid, 24);
			ba.write_uint(yb, 32);
			ba.write_uint(maxi, 8);
			// Example: two items write bit 1, the count 2 in 10 bits, then two auc_itm records. A
			// null list writes only bit 0, and readbyte leaves itms as it was.
			ba.write_bool(itms != null);
			if (itms != null)
			{
				ba.write_uint((uint)itms.Count, 10);
				foreach (auc_itm e0 in itms)
					msg_bits.write_auc_itm(ba, e0);
			}
			return msg_bits.pack_rpc(203, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			auctp = buff.read_int(4);
			cid = buff.read_uint(24);
			yb = buff.read_uint(32);
			maxi = buff.read_uint(8);
			if (buff.read_bool())
			{
				itms = new List<auc_itm>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					itms.Add(msg_bits.read_auc_itm(buff));
			}
			return this;
		}
	}

	[MessagePortalAttribute(50204)]
	public class s2c_fetch_auc_money_res : Protocol_base
	{
		public const ushort t_msg_type = 50204;
		/// <summary>
		/// Both amounts default to -9999999, so an amount that is never set costs just one bit.
		/// </summary>
		public int gld_add = -9999999;
		public int yb_add = -9999999;

		public s2c_fetch_auc_money_res()
		{
			msg_type_ = 50204;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Example: gld_add 500 with yb_add unset writes 1, then 500 in 32 bits, then 0, which
			// is 34 bits in all.
			ba.write_bool(gld_add > -9999999);
			if (gld_add > -9999999)
				ba.write_int(gld_add, 32);
			ba.write_bool(yb_add > -9999999);
			if (yb_add > -9999999)
				ba.write_int(yb_add, 32);
			return msg_bits.pack_rpc(204, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
				gld_add = buff.read_int(32);
			if (buff.read_bool())
				yb_add = buff.read_int(32);
			return this;
		}
	}
}

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		/// <summary>
		/// Layout: a 2-bit auctp, a 24-bit cid, a 32-bit itmid, an optional EquipInfo, four
		/// optional signed prices or bids, the readd flag and a 32-bit tm. fill_auc_itm must keep
		/// this order, because s2c_add_auc_itm_res adds its costs directly after these fields.
		/// </summary>
		public static void write_auc_itm(BitsArray ba, auc_itm v)
		{
			ba.write_uint(v.auctp, 2);
			ba.write_uint(v.cid, 24);
			ba.write_uint(v.itmid, 32);
			ba.write_bool(v.itm != null);
			if (v.itm != null)
				msg_bits.write_EquipInfo(ba, v.itm);
			// A price or bid of -9999999 or below is sent as a lone 0 bit, and fill_auc_itm then
			// keeps the field's initial value.
			ba.write_bool(v.gld > -9999999);
			if (v.gld > -9999999)
				ba.write_int(v.gld, 32);
			ba.write_bool(v.yb > -9999999);
			if (v.yb > -9999999)
				ba.write_int(v.yb, 32);
			ba.write_bool(v.gld_bid > -9999999);
			if (v.gld_bid > -9999999)
				ba.write_int(v.gld_bid, 32);
			ba.write_bool(v.yb_bid > -9999999);
			if (v.yb_bid > -9999999)
				ba.write_int(v.yb_bid, 32);
			ba.write_bool(v.readd);
			ba.write_uint(v.tm, 32);
		}

		public static auc_itm read_auc_itm(BitsArray buff)
		{
			auc_itm v = new auc_itm();
			// Creating the object here and filling it in a separate step lets derived messages run
			// fill_auc_itm on themselves.
			fill_auc_itm(buff, v);
			return v;
		}

		public static void fill_auc_itm(BitsArray buff, auc_itm v)
		{
			v.auctp = buff.read_uint(2);
			v.cid = buff.read_uint(24);
			v.itmid = buff.read_uint(32);
			if (buff.read_bool())
				v.itm = msg_bits.read_EquipInfo(buff);
			if (buff.read_bool())
				v.gld = buff.read_int(32);
			if (buff.read_bool())
				v.yb = buff.read_int(32);
			if (buff.read_bool())
				v.gld_bid = buff.read_int(32);
			if (buff.read_bool())
				v.yb_bid = buff.read_int(32);
			v.readd = buff.read_bool();
			v.tm = buff.read_uint(32);
		}
	}
}
