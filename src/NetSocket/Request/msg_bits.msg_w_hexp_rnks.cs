/*
 * Encodes a ranking row as a 24-bit cid, a 32-bit hexpt, a 4-bit camp and a 4-bit carr (each 0 to
 * 15), and an optional name behind a presence bit.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_w_hexp_rnks(BitsArray ba, msg_w_hexp_rnks v)
		{
			ba.write_uint(v.cid, 24);
			ba.write_uint(v.hexpt, 32);
			ba.write_uint(v.camp, 4);
			ba.write_uint(v.carr, 4);
			ba.write_bool(v.nm != null);
			if (v.nm != null)
				ba.write_str(v.nm);
		}

		public static msg_w_hexp_rnks read_msg_w_hexp_rnks(BitsArray buff)
		{
			msg_w_hexp_rnks v = new msg_w_hexp_rnks();
			v.cid = buff.read_uint(24);
			v.hexpt = buff.read_uint(32);
			v.camp = buff.read_uint(4);
			v.carr = buff.read_uint(4);
			if (buff.read_bool())
				v.nm = buff.read_str();
			return v;
		}
	}
}
