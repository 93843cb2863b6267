/*
 * Packs a 32-bit id and a 16-bit count (0 to 65535), read back in that order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_prog(BitsArray ba, prog v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.cnt, 16);
		}

		public static prog read_prog(BitsArray buff)
		{
			prog v = new prog();
			v.id = buff.read_uint(32);
			v.cnt = buff.read_uint(16);
			return v;
		}
	}
}
