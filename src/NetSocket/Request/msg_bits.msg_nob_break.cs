/*
 * Packs a 10-bit level (0 to 1023) followed by two 32-bit values, and reads them back in the same
 * order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_nob_break(BitsArray ba, msg_nob_break v)
		{
			ba.write_uint(v.lvl, 10);
			ba.write_uint(v.exp, 32);
			ba.write_uint(v.nobtp, 32);
		}

		public static msg_nob_break read_msg_nob_break(BitsArray buff)
		{
			msg_nob_break v = new msg_nob_break();
			v.lvl = buff.read_uint(10);
			v.exp = buff.read_uint(32);
			v.nobtp = buff.read_uint(32);
			return v;
		}
	}
}
