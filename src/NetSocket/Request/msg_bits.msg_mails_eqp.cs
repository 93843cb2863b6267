/*
 * Turns two mail attachment records into bits and back. msg_mails_itm is a 32-bit id and a 16-bit
 * cnt. msg_mails_eqp is an id, a 5-bit flvl and two optional signed values, flvl_exp and bnd, each
 * sent only when above -9999999.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_mails_itm(BitsArray ba, msg_mails_itm v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.cnt, 16);
		}

		public static msg_mails_itm read_msg_mails_itm(BitsArray buff)
		{
			msg_mails_itm v = new msg_mails_itm();
			v.id = buff.read_uint(32);
			v.cnt = buff.read_uint(16);
			return v;
		}

		public static void write_msg_mails_eqp(BitsArray ba, msg_mails_eqp v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.flvl, 5);
			// A value at or below -9999999 costs one false bit, and read_msg_mails_eqp leaves that
			// field unassigned.
			ba.write_bool(v.flvl_exp > -9999999);
			if (v.flvl_exp > -9999999)
				ba.write_int(v.flvl_exp, 32);
			ba.write_bool(v.bnd > -9999999);
			if (v.bnd > -9999999)
				ba.write_int(v.bnd, 32);
		}

		public static msg_mails_eqp read_msg_mails_eqp(BitsArray buff)
		{
			msg_mails_eqp v = new msg_mails_eqp();
			v.id = buff.read_uint(32);
			v.flvl = buff.read_uint(5);
			if (buff.read_bool())
				v.flvl_exp = buff.read_int(32);
			if (buff.read_bool())
				v.bnd = buff.read_int(32);
			return v;
		}
	}
}
