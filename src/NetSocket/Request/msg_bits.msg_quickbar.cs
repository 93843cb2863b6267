/*
 * Writes a quickbar slot as three 32-bit values and a 16-bit tpid (0 to 65535), so each slot takes
 * a fixed 112 bits.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_quickbar(BitsArray ba, msg_quickbar v)
		{
			ba.write_uint(v.pos, 32);
			ba.write_uint(v.linktp, 32);
			ba.write_uint(v.id, 32);
			ba.write_uint(v.tpid, 16);
		}

		public static msg_quickbar read_msg_quickbar(BitsArray buff)
		{
			msg_quickbar v = new msg_quickbar();
			v.pos = buff.read_uint(32);
			v.linktp = buff.read_uint(32);
			v.id = buff.read_uint(32);
			v.tpid = buff.read_uint(16);
			return v;
		}
	}
}
