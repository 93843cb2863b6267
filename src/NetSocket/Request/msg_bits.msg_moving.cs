/*
 * Extends the move-to layout: the inherited x and y go first through the base helpers, then a
 * 32-bit start time, so base fields must stay in front on both sides.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_moving(BitsArray ba, msg_moving v)
		{
			write_msg_move_to(ba, v);
			ba.write_uint(v.start_tm, 32);
		}

		public static msg_moving read_msg_moving(BitsArray buff)
		{
			msg_moving v = new msg_moving();
			fill_msg_moving(buff, v);
			return v;
		}

		public static void fill_msg_moving(BitsArray buff, msg_moving v)
		{
			fill_msg_move_to(buff, v);
			v.start_tm = buff.read_uint(32);
		}
	}
}
