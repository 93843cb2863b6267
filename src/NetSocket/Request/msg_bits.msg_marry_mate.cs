/*
 * Writes a flag and then a 24-bit cid, whose range is 0 to 16777215, and reads them back in that
 * order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_marry_mate(BitsArray ba, msg_marry_mate v)
		{
			ba.write_bool(v.iswife);
			ba.write_uint(v.cid, 24);
		}

		public static msg_marry_mate read_msg_marry_mate(BitsArray buff)
		{
			msg_marry_mate v = new msg_marry_mate();
			v.iswife = buff.read_bool();
			v.cid = buff.read_uint(24);
			return v;
		}
	}
}
