/*
 * Serializes an arena challenge entry that builds on the rank record. The inherited 32-bit rank
 * goes first, then an optional signed combat value, a 32-bit id and an optional monster flag.
 */
using Cross;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_olarena_challenge(BitsArray ba, msg_olarena_challenge v)
		{
			write_msg_olarena_rank(ba, v);
			// A value at or below -9999999 counts as absent: only a 0 bit is written, and the
			// reader leaves combpt at its initial value.
			ba.write_bool(v.combpt > -9999999);
			if (v.combpt > -9999999)
				ba.write_int(v.combpt, 32);
			ba.write_uint(v.id, 32);
			// Only the Variant's boolean travels; the reader wraps it in a new Variant.
			ba.write_bool(v.ismon != null);
			if (v.ismon != null)
				ba.write_bool(v.ismon._bool);
		}

		public static msg_olarena_challenge read_msg_olarena_challenge(BitsArray buff)
		{
			msg_olarena_challenge v = new msg_olarena_challenge();
			fill_msg_olarena_challenge(buff, v);
			return v;
		}

		public static void fill_msg_olarena_challenge(BitsArray buff, msg_olarena_challenge v)
		{
			fill_msg_olarena_rank(buff, v);
			if (buff.read_bool())
				v.combpt = buff.read_int(32);
			v.id = buff.read_uint(32);
			if (buff.read_bool())
				v.ismon = new Variant(buff.read_bool());
		}
	}
}
