/*
 * Defines server-to-client social messages. Each is a Protocol_base subclass whose
 * MessagePortalAttribute id matches its t_msg_type and the msg_type_ its constructor sets.
 * writebyte lays the fields into a fresh BitsArray with fixed bit widths and passes it to
 * msg_bits.pack_rpc with the id minus 50000. readbyte takes the same fields back in exactly the
 * same order and widths, so a change to one method must be mirrored in the other. A nullable field
 * is sent as a presence bit followed by its value only when set, and a list adds a fixed-width
 * count before its elements.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	/// <summary>
	/// The id appears in the attribute, t_msg_type and the constructor, and its last digits again
	/// in pack_rpc (50096 gives 96); all four must agree.
	/// </summary>
	[MessagePortalAttribute(50096)]
	public class s2c_camp_msg : Protocol_base
	{
		public const ushort t_msg_type = 50096;
		public uint tp;
		public List<msg_camp_plcnts> camp_plcnts;

		public s2c_camp_msg()
		{
			msg_type_ = 50096;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(tp, 4);
			// When readbyte reads a false presence bit it never assigns camp_plcnts, so the field
			// keeps its prior value, which is null on a new instance.
			ba.write_bool(camp_plcnts != null);
			if (camp_plcnts != null)
			{
				// The 10-bit count has room for 0 to 1023 entries, and each entry is then written
				// by its msg_bits helper.
				ba.write_uint((uint)camp_plcnts.Count, 10);
				foreach (msg_camp_plcnts e0 in camp_plcnts)
					msg_bits.write_msg_camp_plcnts(ba, e0);
			}
			return msg_bits.pack_rpc(96, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			tp = buff.read_uint(4);
			if (buff.read_bool())
			{
				camp_plcnts = new List<msg_camp_plcnts>();
				// n0 counts down from the count read, so a count of 0 gives an empty list, not
				// null; null comes only from a false presence bit.
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					camp_plcnts.Add(msg_bits.read_msg_camp_plcnts(buff));
			}
			return this;
		}
	}

	/// <summary>
	/// Buddy added: type 1 a friend, 3 an enemy.
	/// </summary>
	[MessagePortalAttribute(50170)]
	public class s2c_add_buddy_res : Protocol_base
	{
		public const ushort t_msg_type = 50170;
		public int res;
		public uint type;
		public msg_buddy buddy;

		public s2c_add_buddy_res()
		{
			msg_type_ = 50170;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// res and type are always sent, in 16 and 4 bits; only the buddy record depends on its
			// presence bit.
			ba.write_int(res, 16);
			ba.write_uint(type, 4);
			ba.write_bool(buddy != null);
			if (buddy != null)
				msg_bits.write_msg_buddy(ba, buddy);
			return msg_bits.pack_rpc(170, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			type = buff.read_uint(4);
			if (buff.read_bool())
				buddy = msg_bits.read_msg_buddy(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50171)]
	public class s2c_rmv_buddy_res : Protocol_base
	{
		public const ushort t_msg_type = 50171;
		public int res;
		public uint cid;
		public uint type;

		public s2c_rmv_buddy_res()
		{
			msg_type_ = 50171;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			// cid takes 24 bits (0 to 16777215), the width cid has in all these messages, unlike
			// the 32-bit fcid of s2c_get_buddy_ol_res.
			ba.write_uint(cid, 24);
			ba.write_uint(type, 4);
			return msg_bits.pack_rpc(171, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			cid = buff.read_uint(24);
			type = buff.read_uint(4);
			return this;
		}
	}

	/// <summary>
	/// The players of a buddy list (type 1 friends, 2 enemies, 3 the black list; 0 those recommended).
	/// </summary>
	[MessagePortalAttribute(50172)]
	public class s2c_get_buddy_res : Protocol_base
	{
		public const ushort t_msg_type = 50172;
		public uint type;
		public List<msg_buddy> buddys;

		public s2c_get_buddy_res()
		{
			msg_type_ = 50172;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(type, 4);
			// This count has no presence bit, so writebyte expects buddys to hold a list, and
			// readbyte always builds one, which is empty when the count is 0.
			ba.write_uint((uint)buddys.Count, 10);
			foreach (msg_buddy e0 in buddys)
				msg_bits.write_msg_buddy(ba, e0);
			return msg_bits.pack_rpc(172, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			type = buff.read_uint(4);
			buddys = new List<msg_buddy>();
			for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
				buddys.Add(msg_bits.read_msg_buddy(buff));
			return this;
		}
	}

	/// <summary>
	/// Another player made the player its friend.
	/// </summary>
	[MessagePortalAttribute(50173)]
	public class s2c_become_buddy : Protocol_base
	{
		public const ushort t_msg_type = 50173;
		public msg_buddy buddy;

		public s2c_become_buddy()
		{
			msg_type_ = 50173;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The buddy record has no presence bit, so buddy is expected to be set before writing,
			// and readbyte always reads a record.
			msg_bits.write_msg_buddy(ba, buddy);
			return msg_bits.pack_rpc(173, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			buddy = msg_bits.read_msg_buddy(buff);
			return this;
		}
	}

	/// <summary>
	/// Who of a buddy list is online.
	/// </summary>
	[MessagePortalAttribute(50174)]
	public class s2c_get_buddy_ol_res : Protocol_base
	{
		public const ushort t_msg_type = 50174;
		public List<msg_buddy_ol> buddys;

		public s2c_get_buddy_ol_res()
		{
			msg_type_ = 50174;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint((uint)buddys.Count, 10);
			// Each entry is written inline as a 32-bit fcid and one online bit, 33 bits apiece;
			// three entries take 10 + 99 = 109 bits.
			foreach (msg_buddy_ol e0 in buddys)
			{
				ba.write_uint(e0.fcid, 32);
				ba.write_bool(e0.online);
			}
			return msg_bits.pack_rpc(174, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			buddys = new List<msg_buddy_ol>();
			for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
				buddys.Add(new msg_buddy_ol { fcid = buff.read_uint(32), online = buff.read_bool() });
			return this;
		}
	}

	/// <summary>
	/// The marriage: its level and points, the mate, the sweet level and points of both, and the
	/// logs.
	/// </summary>
	[MessagePortalAttribute(50167)]
	public class s2c_marry_res : Protocol_base
	{
		public const ushort t_msg_type = 50167;
		/// <summary>What it answers (c2s_marry's tp): 0 the marriage's state, 4 a proposal to the player (cid, the ring id), 5 a
		/// proposal's answer, 3 a divorce asked of the player (cid), 9 a divorce's answer (mate: none once divorced); 10 the
		/// marriage raised, 16 flowers given, 14 the couple's copies, 7 an interaction, 6 the sweetness raised, 11 the ring
		/// changed: its state.</summary>
		public uint tp;
		public uint cid;
		public int id;
		public int lvl;
		public int pt;
		public msg_marry_mate mate;
		public int swlvl;
		public uint mateswlvl;
		public int swpt;
		public List<msg_marry_dlglog> dlglog;
		public List<msg_marry_dlg_cnts> dlg_cnts;
		/// <summary>The couple's rings worn (the first is shown).</summary>
		public List<msg_marry_marryeqp> marryeqp;
		/// <summary>The couple's copies made (MarryData.marryLevelInfo, the level tab's countdown).</summary>
		public List<msg_marry_marry_levels> marry_levels;

		public s2c_marry_res()
		{
			msg_type_ = 50167;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// tp takes 5 bits (0 to 31), which holds every tp value listed above.
			ba.write_uint(tp, 5);
			ba.write_uint(cid, 24);
			ba.write_int(id, 32);
			ba.write_int(lvl, 10);
			ba.write_int(pt, 32);
			ba.write_bool(mate != null);
			if (mate != null)
				msg_bits.write_msg_marry_mate(ba, mate);
			ba.write_int(swlvl, 10);
			ba.write_uint(mateswlvl, 10);
			ba.write_int(swpt, 32);
			ba.write_bool(dlglog != null);
			if (dlglog != null)
			{
				ba.write_uint((uint)dlglog.Count, 10);
				foreach (msg_marry_dlglog e0 in dlglog)
					msg_bits.write_msg_marry_dlglog(ba, e0);
			}
			ba.write_bool(dlg_cnts != null);
			if (dlg_cnts != null)
			{
				ba.write_uint((uint)dlg_cnts.Count, 10);
				foreach (msg_marry_dlg_cnts e0 in dlg_cnts)
					msg_bits.write_msg_marry_dlg_cnts(ba, e0);
			}
			ba.write_bool(marryeqp != null);
			if (marryeqp != null)
			{
				// The ring and copy lists have a 4-bit count, so they hold at most 15 entries, and
				// their entries are written inline rather than through msg_bits helpers.
				ba.write_uint((uint)marryeqp.Count, 4);
				foreach (msg_marry_marryeqp e0 in marryeqp)
					ba.write_uint(e0.tpid, 16);
			}
			ba.write_bool(marry_levels != null);
			if (marry_levels != null)
			{
				ba.write_uint((uint)marry_levels.Count, 4);
				foreach (msg_marry_marry_levels e0 in marry_levels)
				{
					// Each copy entry takes 32 + 8 + 32 + 32 = 104 bits; two entries with their
					// presence bit and count make 1 + 4 + 208 = 213 bits.
					ba.write_uint(e0.ltpid, 32);
					ba.write_uint(e0.diff_lvl, 8);
					ba.write_uint(e0.llid, 32);
					ba.write_uint(e0.createtm, 32);
				}
			}
			return msg_bits.pack_rpc(167, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			tp = buff.read_uint(5);
			cid = buff.read_uint(24);
			id = buff.read_int(32);
			lvl = buff.read_int(10);
			pt = buff.read_int(32);
			// The optional parts come in the write order: mate, then, after the sweet values,
			// dlglog, dlg_cnts, marryeqp and marry_levels. A false bit leaves that field as it
			// was.
			if (buff.read_bool())
				mate = msg_bits.read_msg_marry_mate(buff);
			swlvl = buff.read_int(10);
			mateswlvl = buff.read_uint(10);
			swpt = buff.read_int(32);
			if (buff.read_bool())
			{
				dlglog = new List<msg_marry_dlglog>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					dlglog.Add(msg_bits.read_msg_marry_dlglog(buff));
			}
			if (buff.read_bool())
			{
				dlg_cnts = new List<msg_marry_dlg_cnts>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					dlg_cnts.Add(msg_bits.read_msg_marry_dlg_cnts(buff));
			}
			if (buff.read_bool())
			{
				marryeqp = new List<msg_marry_marryeqp>();
				for (uint n0 = buff.read_uint(4); n0 > 0; n0--)
					marryeqp.Add(new msg_marry_marryeqp { tpid = buff.read_uint(16) });
			}
			if (buff.read_bool())
			{
				marry_levels = new List<msg_marry_marry_levels>();
				for (uint n0 = buff.read_uint(4); n0 > 0; n0--)
					marry_levels.Add(new msg_marry_marry_levels { ltpid = buff.read_uint(32), diff_lvl = buff.read_uint(8), llid = buff.read_uint(32), createtm = buff.read_uint(32) });
			}
			return this;
		}
	}

	[MessagePortalAttribute(50251)]
	public class s2c_get_user_cid_res : Protocol_base
	{
		public const ushort t_msg_type = 50251;
		public uint cid;
		public string name;

		public s2c_get_user_cid_res()
		{
			msg_type_ = 50251;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(cid, 24);
			// A null name writes only a false bit, and read_str runs only after a true one.
			ba.write_bool(name != null);
			if (name != null)
				ba.write_str(name);
			return msg_bits.pack_rpc(251, ba);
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

	[MessagePortalAttribute(50151)]
	public class s2c_get_conf_res : Protocol_base
	{
		public const ushort t_msg_type = 50151;
		public List<msg_quickbar> quickbar;

		public s2c_get_conf_res()
		{
			msg_type_ = 50151;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_bool(quickbar != null);
			if (quickbar != null)
			{
				ba.write_uint((uint)quickbar.Count, 10);
				foreach (msg_quickbar e0 in quickbar)
					msg_bits.write_msg_quickbar(ba, e0);
			}
			return msg_bits.pack_rpc(151, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
			{
				quickbar = new List<msg_quickbar>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					quickbar.Add(msg_bits.read_msg_quickbar(buff));
			}
			return this;
		}
	}

	[MessagePortalAttribute(50094)]
	public class s2c_get_dbmkt_itm_res : Protocol_base
	{
		public const ushort t_msg_type = 50094;
		public List<ShopItmsInfo> itms;
		public ybmktC ybmkt;

		public s2c_get_dbmkt_itm_res()
		{
			msg_type_ = 50094;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_bool(itms != null);
			if (itms != null)
			{
				ba.write_uint((uint)itms.Count, 10);
				foreach (ShopItmsInfo e0 in itms)
					msg_bits.write_ShopItmsInfo(ba, e0);
			}
			// ybmkt is a single nested record sent after the item list; it goes through the
			// msg_bits pair below.
			ba.write_bool(ybmkt != null);
			if (ybmkt != null)
				msg_bits.write_s2c_get_dbmkt_itm_res_ybmktC(ba, ybmkt);
			return msg_bits.pack_rpc(94, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
			{
				itms = new List<ShopItmsInfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					itms.Add(msg_bits.read_ShopItmsInfo(buff));
			}
			if (buff.read_bool())
				ybmkt = msg_bits.read_s2c_get_dbmkt_itm_res_ybmktC(buff);
			return this;
		}

		/// <summary>
		/// ybmktC holds one value, discnt, sent in 8 bits (0 to 255).
		/// </summary>
		public class ybmktC
		{
			public uint discnt;
		}
	}
}

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		/// <summary>
		/// The writer and the reader use the same 8-bit width for discnt and must be changed
		/// together.
		/// </summary>
		public static void write_s2c_get_dbmkt_itm_res_ybmktC(BitsArray ba, s2c_get_dbmkt_itm_res.ybmktC v)
		{
			ba.write_uint(v.discnt, 8);
		}

		public static s2c_get_dbmkt_itm_res.ybmktC read_s2c_get_dbmkt_itm_res_ybmktC(BitsArray buff)
		{
			s2c_get_dbmkt_itm_res.ybmktC v = new s2c_get_dbmkt_itm_res.ybmktC();
			v.discnt = buff.read_uint(8);
			return v;
		}
	}
}
