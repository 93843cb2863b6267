/*
 * Sends a 32-bit position and a 10-bit level (0 to 1023), read back in the same order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_strengthen_lv(BitsArray ba, msg_strengthen_lv v)
		{
			ba.write_uint(v.pos, 32);
			ba.write_uint(v.lvl, 10);
		}

		public static msg_strengthen_lv read_msg_strengthen_lv(BitsArray buff)
		{
			msg_strengthen_lv v = new msg_strengthen_lv();
			v.pos = buff.read_uint(32);
			v.lvl = buff.read_uint(10);
			return v;
		}
	}
}
