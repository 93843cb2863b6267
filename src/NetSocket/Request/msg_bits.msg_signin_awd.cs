/*
 * Serializes two optional lists of 32-bit unsigned values, signday and fetched. Each list is sent
 * as a presence bit, a 10-bit count and the elements.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_signin_awd(BitsArray ba, msg_signin_awd v)
		{
			// Example: signday {3, 5} writes bit 1, then the count 2 in 10 bits, then 3 and 5 in
			// 32 bits each, 75 bits in total.
			ba.write_bool(v.signday != null);
			if (v.signday != null)
			{
				ba.write_uint((uint)v.signday.Count, 10);
				foreach (uint e0 in v.signday)
					ba.write_uint(e0, 32);
			}
			ba.write_bool(v.fetched != null);
			if (v.fetched != null)
			{
				ba.write_uint((uint)v.fetched.Count, 10);
				foreach (uint e0 in v.fetched)
					ba.write_uint(e0, 32);
			}
		}

		public static msg_signin_awd read_msg_signin_awd(BitsArray buff)
		{
			msg_signin_awd v = new msg_signin_awd();
			if (buff.read_bool())
			{
				v.signday = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.signday.Add(buff.read_uint(32));
			}
			if (buff.read_bool())
			{
				v.fetched = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.fetched.Add(buff.read_uint(32));
			}
			return v;
		}
	}
}
