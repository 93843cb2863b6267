/*
 * Packs camp in 4 bits (0 to 15) and plcnt in 32 bits, 36 bits per record, read back in that
 * order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_camp_plcnts(BitsArray ba, msg_camp_plcnts v)
		{
			ba.write_uint(v.camp, 4);
			ba.write_uint(v.plcnt, 32);
		}

		public static msg_camp_plcnts read_msg_camp_plcnts(BitsArray buff)
		{
			msg_camp_plcnts v = new msg_camp_plcnts();
			v.camp = buff.read_uint(4);
			v.plcnt = buff.read_uint(32);
			return v;
		}
	}
}
