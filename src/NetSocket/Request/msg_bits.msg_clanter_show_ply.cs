/*
 * Extends the office-award layout. The writer and the fill_ method first handle the
 * msg_clanter_office_awd fields on the same object through their base helpers. They then handle a
 * 24-bit clanid and an optional name that follows a presence bit.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_clanter_show_ply(BitsArray ba, msg_clanter_show_ply v)
		{
			write_msg_clanter_office_awd(ba, v);
			ba.write_uint(v.clanid, 24);
			ba.write_bool(v.name != null);
			if (v.name != null)
				ba.write_str(v.name);
		}

		public static msg_clanter_show_ply read_msg_clanter_show_ply(BitsArray buff)
		{
			msg_clanter_show_ply v = new msg_clanter_show_ply();
			fill_msg_clanter_show_ply(buff, v);
			return v;
		}

		public static void fill_msg_clanter_show_ply(BitsArray buff, msg_clanter_show_ply v)
		{
			fill_msg_clanter_office_awd(buff, v);
			v.clanid = buff.read_uint(24);
			if (buff.read_bool())
				v.name = buff.read_str();
		}
	}
}
