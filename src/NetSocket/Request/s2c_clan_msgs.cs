/*
 * Clan messages sent from server to client, each a Protocol_base subclass whose writebyte packs
 * its fields into a BitsArray and whose readbyte pulls them back out in the same order and widths.
 * Encoding runs base.writebyte, fills a fresh BitsArray and hands it to msg_bits.pack_rpc with the
 * message number minus 50000. Decoding runs base.readbyte on the incoming buffer, then reads each
 * field in turn. Optional fields and lists are preceded by a one-bit presence flag, so null and an
 * empty list stay distinct. Several messages have no body at all.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	/// <summary>
	/// The attribute, t_msg_type and the constructor's msg_type_ all repeat 50210, and writebyte
	/// passes 210, which is 50210 minus 50000; changing the number means changing all four places.
	/// </summary>
	[MessagePortalAttribute(50210)]
	public class s2c_create_clan_res : Protocol_base
	{
		public const ushort t_msg_type = 50210;

		public s2c_create_clan_res()
		{
			msg_type_ = 50210;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			// No fields, so the packed body is empty and readbyte reads nothing after the base
			// part.
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(210, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50211)]
	public class s2c_join_clan_req : Protocol_base
	{
		public const ushort t_msg_type = 50211;

		public s2c_join_clan_req()
		{
			msg_type_ = 50211;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(211, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50212)]
	public class s2c_join_clan : Protocol_base
	{
		public const ushort t_msg_type = 50212;

		public s2c_join_clan()
		{
			msg_type_ = 50212;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(212, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50213)]
	public class s2c_pl_join_clan : Protocol_base
	{
		public const ushort t_msg_type = 50213;
		public uint cid;

		public s2c_pl_join_clan()
		{
			msg_type_ = 50213;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// cid goes out in 24 bits, so it round-trips only up to 16,777,215; readbyte must use
			// the same width or every later bit shifts.
			ba.write_uint(cid, 24);
			return msg_bits.pack_rpc(213, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			return this;
		}
	}

	/// <summary>
	/// Donation reply: what was given and what it earned.
	/// </summary>
	[MessagePortalAttribute(50214)]
	public class s2c_clan_donate_res : Protocol_base
	{
		public const ushort t_msg_type = 50214;
		public uint gld;
		public uint yb;
		public List<itms_donateC> itms_donate;
		public uint clang_add;
		public uint clana_add;
		public day_recordC day_record;
		public uint clan_pt;

		public s2c_clan_donate_res()
		{
			msg_type_ = 50214;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(gld, 32);
			ba.write_uint(yb, 32);
			// The presence bit comes first. A null list writes a single 0 bit and nothing else,
			// while an empty list writes 1 then a count of 0, so the reader gets null in one case
			// and an empty list in the other.
			ba.write_bool(itms_donate != null);
			if (itms_donate != null)
			{
				// The count takes 10 bits, so 0 to 1023 entries; each entry is then written by
				// msg_bits.write_itms_donateC in list order.
				ba.write_uint((uint)itms_donate.Count, 10);
				foreach (itms_donateC e0 in itms_donate)
					msg_bits.write_itms_donateC(ba, e0);
			}
			ba.write_uint(clang_add, 32);
			ba.write_uint(clana_add, 32);
			ba.write_bool(day_record != null);
			if (day_record != null)
				msg_bits.write_day_recordC(ba, day_record);
			ba.write_uint(clan_pt, 32);
			return msg_bits.pack_rpc(214, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			gld = buff.read_uint(32);
			yb = buff.read_uint(32);
			// Fields are read in exactly the order writebyte wrote them; when the flag is 0,
			// itms_donate keeps whatever it held, which is null on a new instance.
			if (buff.read_bool())
			{
				itms_donate = new List<itms_donateC>();
				// Counts down from the 10-bit count, so a count of 0 adds nothing and leaves an
				// empty list.
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					itms_donate.Add(msg_bits.read_itms_donateC(buff));
			}
			clang_add = buff.read_uint(32);
			clana_add = buff.read_uint(32);
			if (buff.read_bool())
				day_record = msg_bits.read_day_recordC(buff);
			clan_pt = buff.read_uint(32);
			return this;
		}
	}

	/// <summary>
	/// A clan change; a rename sends the new name.
	/// </summary>
	[MessagePortalAttribute(50215)]
	public class s2c_clan_info_change : Protocol_base
	{
		public const ushort t_msg_type = 50215;
		public uint clanid;
		public string clanName;

		public s2c_clan_info_change()
		{
			msg_type_ = 50215;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(clanid, 24);
			// A null clanName sends only the 0 flag, and readbyte then leaves clanName untouched.
			ba.write_bool(clanName != null);
			if (clanName != null)
				ba.write_str(clanName);
			return msg_bits.pack_rpc(215, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			clanid = buff.read_uint(24);
			if (buff.read_bool())
				clanName = buff.read_str();
			return this;
		}
	}

	[MessagePortalAttribute(50216)]
	public class s2c_change_ply_clanc : Protocol_base
	{
		public const ushort t_msg_type = 50216;

		public s2c_change_ply_clanc()
		{
			msg_type_ = 50216;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(216, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50218)]
	public class s2c_clan_dismiss : Protocol_base
	{
		public const ushort t_msg_type = 50218;

		public s2c_clan_dismiss()
		{
			msg_type_ = 50218;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			// Same empty body as the other bodiless clan notices; only the message number 218
			// tells them apart.
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(218, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	/// <summary>
	/// A member left the clan (cid: the player itself, too).
	/// </summary>
	[MessagePortalAttribute(50209)]
	public class s2c_pl_leave_clan : Protocol_base
	{
		public const ushort t_msg_type = 50209;
		public uint cid;

		public s2c_pl_leave_clan()
		{
			msg_type_ = 50209;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(cid, 24);
			return msg_bits.pack_rpc(209, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			return this;
		}
	}

	[MessagePortalAttribute(50232)]
	public class s2c_clanter_res : Protocol_base
	{
		public const ushort t_msg_type = 50232;
		public uint cltwar_wincnt;
		public uint defside;
		public List<msg_clanter_show_ply> show_ply_list;

		public s2c_clanter_res()
		{
			msg_type_ = 50232;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(cltwar_wincnt, 16);
			// defside takes only 4 bits (0 to 15), and cltwar_wincnt 16 bits (0 to 65,535).
			ba.write_uint(defside, 4);
			ba.write_bool(show_ply_list != null);
			if (show_ply_list != null)
			{
				ba.write_uint((uint)show_ply_list.Count, 10);
				foreach (msg_clanter_show_ply e0 in show_ply_list)
					msg_bits.write_msg_clanter_show_ply(ba, e0);
			}
			return msg_bits.pack_rpc(232, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cltwar_wincnt = buff.read_uint(16);
			defside = buff.read_uint(4);
			if (buff.read_bool())
			{
				show_ply_list = new List<msg_clanter_show_ply>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					show_ply_list.Add(msg_bits.read_msg_clanter_show_ply(buff));
			}
			return this;
		}
	}
}
