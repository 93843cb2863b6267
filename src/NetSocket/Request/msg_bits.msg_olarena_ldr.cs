/*
 * Serializes an arena leaderboard row. Four signed fields are tested against a sentinel, and the
 * string and the Variant flag are tested for null. In both cases a presence bit comes before the
 * value, so the reader knows whether to consume it.
 */
using Cross;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_olarena_ldr(BitsArray ba, msg_olarena_ldr v)
		{
			// Example: combpt 1500 writes bit 1 and then 1500 in 32 bits. combpt -9999999 writes
			// only bit 0, and the reader does not restore it.
			ba.write_bool(v.combpt > -9999999);
			if (v.combpt > -9999999)
				ba.write_int(v.combpt, 32);
			ba.write_bool(v.carrlv > -9999999);
			if (v.carrlv > -9999999)
				ba.write_int(v.carrlv, 32);
			ba.write_uint(v.rank, 32);
			ba.write_uint(v.id, 32);
			ba.write_uint(v.pt, 32);
			ba.write_bool(v.ismon != null);
			if (v.ismon != null)
				ba.write_bool(v.ismon._bool);
			ba.write_bool(v.name != null);
			if (v.name != null)
				ba.write_str(v.name);
			ba.write_bool(v.carr > -9999999);
			if (v.carr > -9999999)
				ba.write_int(v.carr, 32);
			ba.write_bool(v.camp > -9999999);
			if (v.camp > -9999999)
				ba.write_int(v.camp, 32);
		}

		public static msg_olarena_ldr read_msg_olarena_ldr(BitsArray buff)
		{
			msg_olarena_ldr v = new msg_olarena_ldr();
			if (buff.read_bool())
				v.combpt = buff.read_int(32);
			if (buff.read_bool())
				v.carrlv = buff.read_int(32);
			v.rank = buff.read_uint(32);
			v.id = buff.read_uint(32);
			v.pt = buff.read_uint(32);
			// Reads only the flag and builds a fresh Variant around it.
			if (buff.read_bool())
				v.ismon = new Variant(buff.read_bool());
			if (buff.read_bool())
				v.name = buff.read_str();
			if (buff.read_bool())
				v.carr = buff.read_int(32);
			if (buff.read_bool())
				v.camp = buff.read_int(32);
			return v;
		}
	}
}
