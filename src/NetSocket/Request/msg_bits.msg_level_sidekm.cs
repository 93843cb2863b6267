/*
 * Turns a msg_level_sidekm into bits and back: a 32-bit sideid, then an optional list of 64-bit
 * msg_level_km records after a presence bit and a 10-bit count. Three entries take 1 + 10 + 192 =
 * 203 bits after sideid.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_level_sidekm(BitsArray ba, msg_level_sidekm v)
		{
			ba.write_uint(v.sideid, 32);
			ba.write_bool(v.km != null);
			if (v.km != null)
			{
				ba.write_uint((uint)v.km.Count, 10);
				foreach (msg_level_km e0 in v.km)
					msg_bits.write_msg_level_km(ba, e0);
			}
		}

		public static msg_level_sidekm read_msg_level_sidekm(BitsArray buff)
		{
			msg_level_sidekm v = new msg_level_sidekm();
			v.sideid = buff.read_uint(32);
			if (buff.read_bool())
			{
				v.km = new List<msg_level_km>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.km.Add(msg_bits.read_msg_level_km(buff));
			}
			return v;
		}
	}
}
