/*
 * Carries a mount's level in 10 bits (0 to 1023), two 32-bit values and a riding flag, and reads
 * them in the same field order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_mount(BitsArray ba, msg_mount v)
		{
			ba.write_uint(v.lvl, 10);
			ba.write_uint(v.qual, 32);
			ba.write_uint(v.exp, 32);
			ba.write_bool(v.ride);
		}

		public static msg_mount read_msg_mount(BitsArray buff)
		{
			msg_mount v = new msg_mount();
			v.lvl = buff.read_uint(10);
			v.qual = buff.read_uint(32);
			v.exp = buff.read_uint(32);
			v.ride = buff.read_bool();
			return v;
		}
	}
}
