/*
 * Writes and reads id and tm as two 32-bit unsigned fields, 64 bits per record, in that order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_achives(BitsArray ba, msg_achives v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.tm, 32);
		}

		public static msg_achives read_msg_achives(BitsArray buff)
		{
			msg_achives v = new msg_achives();
			v.id = buff.read_uint(32);
			v.tm = buff.read_uint(32);
			return v;
		}
	}
}
