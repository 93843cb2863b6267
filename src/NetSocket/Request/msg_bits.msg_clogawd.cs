/*
 * Writes and reads ccnt, tccnt and fetched as three 32-bit unsigned fields, 96 bits per record,
 * always in this order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_clogawd(BitsArray ba, msg_clogawd v)
		{
			ba.write_uint(v.ccnt, 32);
			ba.write_uint(v.tccnt, 32);
			ba.write_uint(v.fetched, 32);
		}

		public static msg_clogawd read_msg_clogawd(BitsArray buff)
		{
			msg_clogawd v = new msg_clogawd();
			v.ccnt = buff.read_uint(32);
			v.tccnt = buff.read_uint(32);
			v.fetched = buff.read_uint(32);
			return v;
		}
	}
}
