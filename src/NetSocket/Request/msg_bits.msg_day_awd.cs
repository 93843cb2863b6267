/*
 * Turns a msg_day_awd into bits and back: a 32-bit day, then two optional lists of 32-bit values,
 * fetched and fetched_vip. Each list is a presence bit, a 10-bit count and the entries.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_day_awd(BitsArray ba, msg_day_awd v)
		{
			ba.write_uint(v.day, 32);
			// A list holding 4 and 7 costs 1 + 10 + 64 = 75 bits. A null list costs one bit and is
			// read back as null, not as an empty list.
			ba.write_bool(v.fetched != null);
			if (v.fetched != null)
			{
				ba.write_uint((uint)v.fetched.Count, 10);
				foreach (uint e0 in v.fetched)
					ba.write_uint(e0, 32);
			}
			ba.write_bool(v.fetched_vip != null);
			if (v.fetched_vip != null)
			{
				ba.write_uint((uint)v.fetched_vip.Count, 10);
				foreach (uint e0 in v.fetched_vip)
					ba.write_uint(e0, 32);
			}
		}

		public static msg_day_awd read_msg_day_awd(BitsArray buff)
		{
			msg_day_awd v = new msg_day_awd();
			v.day = buff.read_uint(32);
			if (buff.read_bool())
			{
				v.fetched = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.fetched.Add(buff.read_uint(32));
			}
			if (buff.read_bool())
			{
				v.fetched_vip = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.fetched_vip.Add(buff.read_uint(32));
			}
			return v;
		}
	}
}
