/*
 * Sends a target x and y as 32-bit unsigned values. fill_msg_move_to reads into an existing
 * object, so derived messages such as msg_moving can reuse it.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_move_to(BitsArray ba, msg_move_to v)
		{
			ba.write_uint(v.to_x, 32);
			ba.write_uint(v.to_y, 32);
		}

		public static msg_move_to read_msg_move_to(BitsArray buff)
		{
			msg_move_to v = new msg_move_to();
			fill_msg_move_to(buff, v);
			return v;
		}

		public static void fill_msg_move_to(BitsArray buff, msg_move_to v)
		{
			v.to_x = buff.read_uint(32);
			v.to_y = buff.read_uint(32);
		}
	}
}
