/*
 * Packs mid and cnt in 16 bits each and cntleft in 32 bits, 64 bits per record, read back in the
 * same order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_level_km(BitsArray ba, msg_level_km v)
		{
			ba.write_uint(v.mid, 16);
			ba.write_uint(v.cntleft, 32);
			ba.write_uint(v.cnt, 16);
		}

		public static msg_level_km read_msg_level_km(BitsArray buff)
		{
			msg_level_km v = new msg_level_km();
			v.mid = buff.read_uint(16);
			v.cntleft = buff.read_uint(32);
			v.cnt = buff.read_uint(16);
			return v;
		}
	}
}
