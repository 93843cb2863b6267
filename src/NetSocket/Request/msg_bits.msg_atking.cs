/*
 * Carries a single 32-bit tar_iid, so each record is exactly 32 bits wide.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_atking(BitsArray ba, msg_atking v)
		{
			ba.write_uint(v.tar_iid, 32);
		}

		public static msg_atking read_msg_atking(BitsArray buff)
		{
			msg_atking v = new msg_atking();
			v.tar_iid = buff.read_uint(32);
			return v;
		}
	}
}
