/*
 * Writes and reads a mail's attachments: two 32-bit amounts, then an optional item list and an
 * optional equipment list. Each list is sent as a presence bit, a 10-bit count (0 to 1023) and the
 * nested records, and reading mirrors writing field for field.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_mails_itms(BitsArray ba, msg_mails_itms v)
		{
			ba.write_uint(v.bndyb, 32);
			ba.write_uint(v.gld, 32);
			ba.write_bool(v.itm != null);
			if (v.itm != null)
			{
				ba.write_uint((uint)v.itm.Count, 10);
				foreach (msg_mails_itm e0 in v.itm)
					msg_bits.write_msg_mails_itm(ba, e0);
			}
			ba.write_bool(v.eqp != null);
			if (v.eqp != null)
			{
				ba.write_uint((uint)v.eqp.Count, 10);
				foreach (msg_mails_eqp e0 in v.eqp)
					msg_bits.write_msg_mails_eqp(ba, e0);
			}
		}

		public static msg_mails_itms read_msg_mails_itms(BitsArray buff)
		{
			msg_mails_itms v = new msg_mails_itms();
			v.bndyb = buff.read_uint(32);
			v.gld = buff.read_uint(32);
			if (buff.read_bool())
			{
				v.itm = new List<msg_mails_itm>();
				// Counts down from the 10-bit count. A count of 0 still yields an empty list,
				// while an absent list leaves v.itm at its initial value, so the two cases stay
				// distinguishable.
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.itm.Add(msg_bits.read_msg_mails_itm(buff));
			}
			if (buff.read_bool())
			{
				v.eqp = new List<msg_mails_eqp>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.eqp.Add(msg_bits.read_msg_mails_eqp(buff));
			}
			return v;
		}
	}
}
