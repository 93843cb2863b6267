/*
 * Encodes one arena battle log: three optional signed values (level, old rank and new rank), win
 * and attack flags, a 32-bit enemy id and a 32-bit time, then the optional monster flag and enemy
 * name.
 */
using Cross;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_olarena_logs(BitsArray ba, msg_olarena_logs v)
		{
			// Each optional int is written only when it is above -9999999. At or below that value,
			// just a 0 bit goes out and the reader keeps the field's initial value.
			ba.write_bool(v.level > -9999999);
			if (v.level > -9999999)
				ba.write_int(v.level, 32);
			ba.write_bool(v.rank_old > -9999999);
			if (v.rank_old > -9999999)
				ba.write_int(v.rank_old, 32);
			ba.write_bool(v.rank_new > -9999999);
			if (v.rank_new > -9999999)
				ba.write_int(v.rank_new, 32);
			ba.write_bool(v.is_win);
			ba.write_uint(v.enemy, 32);
			ba.write_uint(v.tm, 32);
			ba.write_bool(v.is_attack);
			ba.write_bool(v.enemy_ismon != null);
			if (v.enemy_ismon != null)
				ba.write_bool(v.enemy_ismon._bool);
			ba.write_bool(v.enemy_name != null);
			if (v.enemy_name != null)
				ba.write_str(v.enemy_name);
		}

		public static msg_olarena_logs read_msg_olarena_logs(BitsArray buff)
		{
			msg_olarena_logs v = new msg_olarena_logs();
			if (buff.read_bool())
				v.level = buff.read_int(32);
			if (buff.read_bool())
				v.rank_old = buff.read_int(32);
			if (buff.read_bool())
				v.rank_new = buff.read_int(32);
			v.is_win = buff.read_bool();
			v.enemy = buff.read_uint(32);
			v.tm = buff.read_uint(32);
			v.is_attack = buff.read_bool();
			// This presence bit comes right after is_attack. A new field must go in at the same
			// spot in both methods, or every later value is misread.
			if (buff.read_bool())
				v.enemy_ismon = new Variant(buff.read_bool());
			if (buff.read_bool())
				v.enemy_name = buff.read_str();
			return v;
		}
	}
}
