/*
 * Turns a msg_eqp into bits and back: id, a 16-bit tpid, a 5-bit flvl (0 to 31), three optional
 * signed values sent only when above -9999999, and a final exatt bit.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_eqp(BitsArray ba, msg_eqp v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.tpid, 16);
			ba.write_uint(v.flvl, 5);
			// An unsent value costs one false bit and is not assigned by read_msg_eqp.
			ba.write_bool(v.flvl_exp > -9999999);
			if (v.flvl_exp > -9999999)
				ba.write_int(v.flvl_exp, 32);
			ba.write_bool(v.bnd > -9999999);
			if (v.bnd > -9999999)
				ba.write_int(v.bnd, 32);
			ba.write_bool(v.gpid > -9999999);
			if (v.gpid > -9999999)
				ba.write_int(v.gpid, 32);
			ba.write_bool(v.exatt);
		}

		public static msg_eqp read_msg_eqp(BitsArray buff)
		{
			msg_eqp v = new msg_eqp();
			v.id = buff.read_uint(32);
			v.tpid = buff.read_uint(16);
			v.flvl = buff.read_uint(5);
			if (buff.read_bool())
				v.flvl_exp = buff.read_int(32);
			if (buff.read_bool())
				v.bnd = buff.read_int(32);
			if (buff.read_bool())
				v.gpid = buff.read_int(32);
			v.exatt = buff.read_bool();
			return v;
		}
	}
}
