/*
 * Packs id (32 bits) and cnt (16 bits), then bnd. bnd is a true bit plus 32 signed bits when above
 * -9999999, and one false bit otherwise.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_itm(BitsArray ba, msg_itm v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.cnt, 16);
			ba.write_bool(v.bnd > -9999999);
			if (v.bnd > -9999999)
				ba.write_int(v.bnd, 32);
		}

		public static msg_itm read_msg_itm(BitsArray buff)
		{
			msg_itm v = new msg_itm();
			v.id = buff.read_uint(32);
			v.cnt = buff.read_uint(16);
			if (buff.read_bool())
				v.bnd = buff.read_int(32);
			return v;
		}
	}
}
