/*
 * Turns cid (24 bits), state (32 bits) and clanc (3 bits) into bits and back, 59 bits in all. The
 * reader is split so that fill_msg_clanter_office_awd can populate the base part of a derived
 * record in place.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_clanter_office_awd(BitsArray ba, msg_clanter_office_awd v)
		{
			ba.write_uint(v.cid, 24);
			ba.write_uint(v.state, 32);
			ba.write_uint(v.clanc, 3);
		}

		public static msg_clanter_office_awd read_msg_clanter_office_awd(BitsArray buff)
		{
			msg_clanter_office_awd v = new msg_clanter_office_awd();
			fill_msg_clanter_office_awd(buff, v);
			return v;
		}

		public static void fill_msg_clanter_office_awd(BitsArray buff, msg_clanter_office_awd v)
		{
			v.cid = buff.read_uint(24);
			v.state = buff.read_uint(32);
			v.clanc = buff.read_uint(3);
		}
	}
}
