/*
 * Encodes a state entry: a 32-bit id, a bless flag, a 32-bit rmvid and a signed petSkillId that is
 * always present. Then come par, start_tm and end_tm, each of them optional.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_state_par(BitsArray ba, msg_state_par v)
		{
			ba.write_uint(v.id, 32);
			ba.write_bool(v.bless);
			ba.write_uint(v.rmvid, 32);
			ba.write_int(v.petSkillId, 32);
			// These three follow the sentinel rule: a value above -9999999 is sent as bit 1 plus
			// 32 bits, and anything else as a lone 0 bit.
			ba.write_bool(v.par > -9999999);
			if (v.par > -9999999)
				ba.write_int(v.par, 32);
			ba.write_bool(v.start_tm > -9999999);
			if (v.start_tm > -9999999)
				ba.write_int(v.start_tm, 32);
			ba.write_bool(v.end_tm > -9999999);
			if (v.end_tm > -9999999)
				ba.write_int(v.end_tm, 32);
		}

		public static msg_state_par read_msg_state_par(BitsArray buff)
		{
			msg_state_par v = new msg_state_par();
			v.id = buff.read_uint(32);
			v.bless = buff.read_bool();
			v.rmvid = buff.read_uint(32);
			v.petSkillId = buff.read_int(32);
			if (buff.read_bool())
				v.par = buff.read_int(32);
			if (buff.read_bool())
				v.start_tm = buff.read_int(32);
			if (buff.read_bool())
				v.end_tm = buff.read_int(32);
			return v;
		}
	}
}
