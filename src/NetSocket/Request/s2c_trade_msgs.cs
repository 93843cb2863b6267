/*
 * Defines the server-to-client trade messages. Each writes its fields into a BitsArray for
 * msg_bits.pack_rpc under the id minus 50000 and reads them back in the same order and widths.
 * Items put into or taken out of the trade travel as EquipInfo lists through msg_bits helpers,
 * each list behind a presence bit and a 10-bit count. Result codes are 16-bit res fields written
 * with write_int, while s2c_cancel_trade_res and s2c_trade_done carry no payload.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(50140)]
	public class s2c_trade_req : Protocol_base
	{
		public const ushort t_msg_type = 50140;
		public uint cid;
		public string name;

		public s2c_trade_req()
		{
			msg_type_ = 50140;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The layout is a 24-bit cid then an optional name, as in the team invite messages.
			ba.write_uint(cid, 24);
			ba.write_bool(name != null);
			if (name != null)
				ba.write_str(name);
			return msg_bits.pack_rpc(140, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			if (buff.read_bool())
				name = buff.read_str();
			return this;
		}
	}

	[MessagePortalAttribute(50141)]
	public class s2c_trade_err_msg : Protocol_base
	{
		public const ushort t_msg_type = 50141;
		public int res;

		public s2c_trade_err_msg()
		{
			msg_type_ = 50141;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// res is 16 bits wide and written with write_int, as in s2c_trade_req_res.
			ba.write_int(res, 16);
			return msg_bits.pack_rpc(141, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			return this;
		}
	}

	[MessagePortalAttribute(50142)]
	public class s2c_trade_req_confirm_res : Protocol_base
	{
		public const ushort t_msg_type = 50142;
		public uint cid;
		public bool confirm;

		public s2c_trade_req_confirm_res()
		{
			msg_type_ = 50142;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(cid, 24);
			// The payload is a cid then one confirm bit, 25 bits in all.
			ba.write_bool(confirm);
			return msg_bits.pack_rpc(142, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			confirm = buff.read_bool();
			return this;
		}
	}

	[MessagePortalAttribute(50143)]
	public class s2c_cancel_trade_res : Protocol_base
	{
		public const ushort t_msg_type = 50143;

		public s2c_cancel_trade_res()
		{
			msg_type_ = 50143;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The payload is empty; the id alone reports the cancellation.
			return msg_bits.pack_rpc(143, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50144)]
	public class s2c_trade_add_itm : Protocol_base
	{
		public const ushort t_msg_type = 50144;
		public uint gold;
		public List<EquipInfo> add;

		public s2c_trade_add_itm()
		{
			msg_type_ = 50144;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// gold is always sent, ahead of the optional list, so a message can carry gold while
			// add is null; the payload is then 33 bits, 32 for gold and a false presence bit.
			ba.write_uint(gold, 32);
			ba.write_bool(add != null);
			if (add != null)
			{
				ba.write_uint((uint)add.Count, 10);
				foreach (EquipInfo e0 in add)
					msg_bits.write_EquipInfo(ba, e0);
			}
			return msg_bits.pack_rpc(144, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			gold = buff.read_uint(32);
			if (buff.read_bool())
			{
				add = new List<EquipInfo>();
				// A count of 0 gives an empty list, which differs from add staying unassigned
				// after a false presence bit.
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					add.Add(msg_bits.read_EquipInfo(buff));
			}
			return this;
		}
	}

	/// <summary>
	/// A side of the trade (cid) locked what it puts in.
	/// </summary>
	[MessagePortalAttribute(50145)]
	public class s2c_trade_lock_state : Protocol_base
	{
		public const ushort t_msg_type = 50145;
		public uint cid;

		public s2c_trade_lock_state()
		{
			msg_type_ = 50145;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Only the locking side's 24-bit cid is sent.
			ba.write_uint(cid, 24);
			return msg_bits.pack_rpc(145, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			return this;
		}
	}

	[MessagePortalAttribute(50146)]
	public class s2c_trade_req_res : Protocol_base
	{
		public const ushort t_msg_type = 50146;
		public int res;

		public s2c_trade_req_res()
		{
			msg_type_ = 50146;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			return msg_bits.pack_rpc(146, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			return this;
		}
	}

	[MessagePortalAttribute(50147)]
	public class s2c_trade_done : Protocol_base
	{
		public const ushort t_msg_type = 50147;

		public s2c_trade_done()
		{
			msg_type_ = 50147;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The payload is empty, like s2c_cancel_trade_res, under its own id.
			return msg_bits.pack_rpc(147, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50148)]
	public class s2c_trade_rmv_itm : Protocol_base
	{
		public const ushort t_msg_type = 50148;
		public List<EquipInfo> rmv;

		public s2c_trade_rmv_itm()
		{
			msg_type_ = 50148;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Removed items use the same presence bit, 10-bit count and EquipInfo records as the
			// add list of s2c_trade_add_itm, with no gold field before them.
			ba.write_bool(rmv != null);
			if (rmv != null)
			{
				ba.write_uint((uint)rmv.Count, 10);
				foreach (EquipInfo e0 in rmv)
					msg_bits.write_EquipInfo(ba, e0);
			}
			return msg_bits.pack_rpc(148, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
			{
				rmv = new List<EquipInfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					rmv.Add(msg_bits.read_EquipInfo(buff));
			}
			return this;
		}
	}
}
