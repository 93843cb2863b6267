/*
 * Turns a msg_curpet into bits and back as seven unsigned fields, with tpid 16 bits wide and lvl
 * 10 bits wide (0 to 1023). The name follows a presence bit; a null name costs one false bit and
 * the reader leaves that field unassigned.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_curpet(BitsArray ba, msg_curpet v)
		{
			ba.write_uint(v.petid, 32);
			ba.write_uint(v.tpid, 16);
			ba.write_uint(v.qual, 32);
			ba.write_uint(v.lvl, 10);
			ba.write_uint(v.attper, 32);
			ba.write_uint(v.exp, 32);
			ba.write_uint(v.actp, 32);
			ba.write_bool(v.name != null);
			if (v.name != null)
				ba.write_str(v.name);
		}

		public static msg_curpet read_msg_curpet(BitsArray buff)
		{
			msg_curpet v = new msg_curpet();
			v.petid = buff.read_uint(32);
			v.tpid = buff.read_uint(16);
			v.qual = buff.read_uint(32);
			v.lvl = buff.read_uint(10);
			v.attper = buff.read_uint(32);
			v.exp = buff.read_uint(32);
			v.actp = buff.read_uint(32);
			if (buff.read_bool())
				v.name = buff.read_str();
			return v;
		}
	}
}
