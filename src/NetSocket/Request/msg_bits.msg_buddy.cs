/*
 * Turns a msg_buddy into bits and back in a fixed order. online is a signed 32-bit value and name
 * follows a presence bit. The remaining fields are unsigned, with widths that bound their ranges.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_buddy(BitsArray ba, msg_buddy v)
		{
			ba.write_uint(v.fcid, 32);
			ba.write_int(v.online, 32);
			// lvl takes 10 bits (0 to 1023), flvl and carrlvl take 5 bits (0 to 31), carr takes 4
			// bits (0 to 15) and combpt takes 24 bits.
			ba.write_uint(v.lvl, 10);
			ba.write_uint(v.flvl, 5);
			ba.write_uint(v.fexp, 32);
			ba.write_uint(v.carr, 4);
			ba.write_uint(v.carrlvl, 5);
			ba.write_bool(v.name != null);
			if (v.name != null)
				ba.write_str(v.name);
			ba.write_uint(v.sex, 4);
			ba.write_uint(v.camp, 4);
			ba.write_uint(v.kcnt, 32);
			ba.write_uint(v.combpt, 24);
			ba.write_bool(v.isAddfriend);
			ba.write_uint(v.type, 32);
		}

		public static msg_buddy read_msg_buddy(BitsArray buff)
		{
			msg_buddy v = new msg_buddy();
			v.fcid = buff.read_uint(32);
			v.online = buff.read_int(32);
			v.lvl = buff.read_uint(10);
			v.flvl = buff.read_uint(5);
			v.fexp = buff.read_uint(32);
			v.carr = buff.read_uint(4);
			v.carrlvl = buff.read_uint(5);
			if (buff.read_bool())
				v.name = buff.read_str();
			v.sex = buff.read_uint(4);
			v.camp = buff.read_uint(4);
			v.kcnt = buff.read_uint(32);
			v.combpt = buff.read_uint(24);
			v.isAddfriend = buff.read_bool();
			v.type = buff.read_uint(32);
			return v;
		}
	}
}
