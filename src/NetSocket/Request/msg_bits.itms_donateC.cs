/*
 * Packs tpid and cnt as two 16-bit unsigned fields (0 to 65535 each), 32 bits in all, read back in
 * the same order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_itms_donateC(BitsArray ba, itms_donateC v)
		{
			ba.write_uint(v.tpid, 16);
			ba.write_uint(v.cnt, 16);
		}

		public static itms_donateC read_itms_donateC(BitsArray buff)
		{
			itms_donateC v = new itms_donateC();
			v.tpid = buff.read_uint(16);
			v.cnt = buff.read_uint(16);
			return v;
		}
	}
}
