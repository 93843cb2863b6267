/*
 * Writes and reads a km record as a 32-bit monid and then a 16-bit cnt, so cnt holds 0 to 65535.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_km(BitsArray ba, km v)
		{
			ba.write_uint(v.monid, 32);
			ba.write_uint(v.cnt, 16);
		}

		public static km read_km(BitsArray buff)
		{
			km v = new km();
			v.monid = buff.read_uint(32);
			v.cnt = buff.read_uint(16);
			return v;
		}
	}
}
