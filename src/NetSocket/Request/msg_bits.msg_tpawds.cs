/*
 * Serializes a reward entry: a 4-bit type, several 32-bit values and a 10-bit level, an optional
 * name, three 32-bit amounts, optional item and equipment lists, and the optional desc and cardid
 * strings. Every optional part is preceded by a presence bit. The reader's order must therefore
 * match the writer's exactly, or every later field is misread.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_tpawds(BitsArray ba, msg_tpawds v)
		{
			// tp has only 4 bits, so only values 0 to 15 fit.
			ba.write_uint(v.tp, 4);
			ba.write_uint(v.functp, 32);
			ba.write_uint(v.uidbind, 32);
			ba.write_uint(v.lvl, 10);
			ba.write_uint(v.acttm, 32);
			ba.write_uint(v.fintm, 32);
			ba.write_bool(v.name != null);
			if (v.name != null)
				ba.write_str(v.name);
			ba.write_uint(v.gld, 32);
			ba.write_uint(v.yb, 32);
			ba.write_uint(v.bndyb, 32);
			ba.write_bool(v.itm != null);
			if (v.itm != null)
			{
				ba.write_uint((uint)v.itm.Count, 10);
				foreach (msg_itm e0 in v.itm)
					msg_bits.write_msg_itm(ba, e0);
			}
			ba.write_bool(v.eqp != null);
			if (v.eqp != null)
			{
				ba.write_uint((uint)v.eqp.Count, 10);
				foreach (msg_eqp e0 in v.eqp)
					msg_bits.write_msg_eqp(ba, e0);
			}
			ba.write_bool(v.desc != null);
			if (v.desc != null)
				ba.write_str(v.desc);
			ba.write_bool(v.cardid != null);
			if (v.cardid != null)
				ba.write_str(v.cardid);
		}

		public static msg_tpawds read_msg_tpawds(BitsArray buff)
		{
			msg_tpawds v = new msg_tpawds();
			v.tp = buff.read_uint(4);
			v.functp = buff.read_uint(32);
			v.uidbind = buff.read_uint(32);
			v.lvl = buff.read_uint(10);
			v.acttm = buff.read_uint(32);
			v.fintm = buff.read_uint(32);
			if (buff.read_bool())
				v.name = buff.read_str();
			v.gld = buff.read_uint(32);
			v.yb = buff.read_uint(32);
			v.bndyb = buff.read_uint(32);
			// A list arrives either absent (bit 0) or as 0 to 1023 records under its 10-bit count,
			// so a missing list and an empty list decode differently.
			if (buff.read_bool())
			{
				v.itm = new List<msg_itm>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.itm.Add(msg_bits.read_msg_itm(buff));
			}
			if (buff.read_bool())
			{
				v.eqp = new List<msg_eqp>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.eqp.Add(msg_bits.read_msg_eqp(buff));
			}
			if (buff.read_bool())
				v.desc = buff.read_str();
			if (buff.read_bool())
				v.cardid = buff.read_str();
			return v;
		}
	}
}
