/*
 * Encodes an optional pf string, sent as a presence bit plus the text only when it is non-null,
 * followed by four 32-bit unsigned values read back in the same order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_pvipinfo(BitsArray ba, msg_pvipinfo v)
		{
			ba.write_bool(v.pf != null);
			if (v.pf != null)
				ba.write_str(v.pf);
			ba.write_uint(v.pvip, 32);
			ba.write_uint(v.ypvip, 32);
			ba.write_uint(v.platvip, 32);
			ba.write_uint(v.platyvip, 32);
		}

		public static msg_pvipinfo read_msg_pvipinfo(BitsArray buff)
		{
			msg_pvipinfo v = new msg_pvipinfo();
			if (buff.read_bool())
				v.pf = buff.read_str();
			v.pvip = buff.read_uint(32);
			v.ypvip = buff.read_uint(32);
			v.platvip = buff.read_uint(32);
			v.platyvip = buff.read_uint(32);
			return v;
		}
	}
}
