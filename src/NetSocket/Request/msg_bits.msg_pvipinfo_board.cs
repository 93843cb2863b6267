/*
 * Packs a board row as a 24-bit cid (0 to 16777215) and five 32-bit unsigned values. There are no
 * optional fields, so every row costs the same 184 bits.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_pvipinfo_board(BitsArray ba, msg_pvipinfo_board v)
		{
			ba.write_uint(v.cid, 24);
			ba.write_uint(v.sideid, 32);
			ba.write_uint(v.kp, 32);
			ba.write_uint(v.dc, 32);
			ba.write_uint(v.pt, 32);
			ba.write_uint(v.idx, 32);
		}

		public static msg_pvipinfo_board read_msg_pvipinfo_board(BitsArray buff)
		{
			msg_pvipinfo_board v = new msg_pvipinfo_board();
			v.cid = buff.read_uint(24);
			v.sideid = buff.read_uint(32);
			v.kp = buff.read_uint(32);
			v.dc = buff.read_uint(32);
			v.pt = buff.read_uint(32);
			v.idx = buff.read_uint(32);
			return v;
		}
	}
}
