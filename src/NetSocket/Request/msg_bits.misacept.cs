/*
 * Turns a misacept into bits and back: a 16-bit misid, a 32-bit cntleft, two optional lists (km
 * and colm), then eight scalar fields. Each list is a presence bit, a 10-bit count and per-entry
 * records. The reader creates each list only when its bit is set and fills it by counting down
 * from the count.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_misacept(BitsArray ba, misacept v)
		{
			ba.write_uint(v.misid, 16);
			ba.write_uint(v.cntleft, 32);
			ba.write_bool(v.km != null);
			if (v.km != null)
			{
				ba.write_uint((uint)v.km.Count, 10);
				foreach (km e0 in v.km)
					msg_bits.write_km(ba, e0);
			}
			ba.write_bool(v.colm != null);
			if (v.colm != null)
			{
				ba.write_uint((uint)v.colm.Count, 10);
				foreach (colm e0 in v.colm)
					msg_bits.write_colm(ba, e0);
			}
			ba.write_uint(v.kp, 32);
			ba.write_uint(v.pzkp, 32);
			ba.write_uint(v.pzckp, 32);
			ba.write_uint(v.fintm, 32);
			ba.write_uint(v.mis_skil, 32);
			// cnt is only 16 bits wide (0 to 65535), unlike cntleft's 32 bits, and the reader uses
			// the same widths.
			ba.write_uint(v.cnt, 16);
			ba.write_uint(v.monid, 32);
			ba.write_uint(v.colmid, 32);
		}

		public static misacept read_misacept(BitsArray buff)
		{
			misacept v = new misacept();
			v.misid = buff.read_uint(16);
			v.cntleft = buff.read_uint(32);
			if (buff.read_bool())
			{
				v.km = new List<km>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.km.Add(msg_bits.read_km(buff));
			}
			if (buff.read_bool())
			{
				v.colm = new List<colm>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.colm.Add(msg_bits.read_colm(buff));
			}
			v.kp = buff.read_uint(32);
			v.pzkp = buff.read_uint(32);
			v.pzckp = buff.read_uint(32);
			v.fintm = buff.read_uint(32);
			v.mis_skil = buff.read_uint(32);
			v.cnt = buff.read_uint(16);
			v.monid = buff.read_uint(32);
			v.colmid = buff.read_uint(32);
			return v;
		}
	}
}
