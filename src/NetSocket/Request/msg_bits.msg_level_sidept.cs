/*
 * Writes and reads sideid and pt as two 32-bit unsigned fields, 64 bits per record, in that order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_level_sidept(BitsArray ba, msg_level_sidept v)
		{
			ba.write_uint(v.sideid, 32);
			ba.write_uint(v.pt, 32);
		}

		public static msg_level_sidept read_msg_level_sidept(BitsArray buff)
		{
			msg_level_sidept v = new msg_level_sidept();
			v.sideid = buff.read_uint(32);
			v.pt = buff.read_uint(32);
			return v;
		}
	}
}
