/*
 * Holds only a 32-bit rank. fill_msg_olarena_rank is kept separate so msg_olarena_challenge, which
 * builds on this record, can read the rank into its own instance first.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_olarena_rank(BitsArray ba, msg_olarena_rank v)
		{
			ba.write_uint(v.rank, 32);
		}

		public static msg_olarena_rank read_msg_olarena_rank(BitsArray buff)
		{
			msg_olarena_rank v = new msg_olarena_rank();
			fill_msg_olarena_rank(buff, v);
			return v;
		}

		public static void fill_msg_olarena_rank(BitsArray buff, msg_olarena_rank v)
		{
			v.rank = buff.read_uint(32);
		}
	}
}
