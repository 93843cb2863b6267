/*
 * Writes three 32-bit unsigned values, line, line_lvl and pt, and reads them back in that exact
 * order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_pro_shield(BitsArray ba, msg_pro_shield v)
		{
			ba.write_uint(v.line, 32);
			ba.write_uint(v.line_lvl, 32);
			ba.write_uint(v.pt, 32);
		}

		public static msg_pro_shield read_msg_pro_shield(BitsArray buff)
		{
			msg_pro_shield v = new msg_pro_shield();
			v.line = buff.read_uint(32);
			v.line_lvl = buff.read_uint(32);
			v.pt = buff.read_uint(32);
			return v;
		}
	}
}
