/*
 * Writes seven 32-bit unsigned values in fixed order (exp, line, line_lvl, wear_id, wear_flag,
 * auto and lucky), which is 224 bits per record. The reader follows the same order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_wing_info(BitsArray ba, msg_wing_info v)
		{
			ba.write_uint(v.exp, 32);
			ba.write_uint(v.line, 32);
			ba.write_uint(v.line_lvl, 32);
			ba.write_uint(v.wear_id, 32);
			ba.write_uint(v.wear_flag, 32);
			ba.write_uint(v.auto, 32);
			ba.write_uint(v.lucky, 32);
		}

		public static msg_wing_info read_msg_wing_info(BitsArray buff)
		{
			msg_wing_info v = new msg_wing_info();
			v.exp = buff.read_uint(32);
			v.line = buff.read_uint(32);
			v.line_lvl = buff.read_uint(32);
			v.wear_id = buff.read_uint(32);
			v.wear_flag = buff.read_uint(32);
			v.auto = buff.read_uint(32);
			v.lucky = buff.read_uint(32);
			return v;
		}
	}
}
