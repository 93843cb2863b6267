/*
 * Encodes a marriage dialog log entry as four 32-bit numbers and a flag, then an optional mate
 * record preceded by a presence bit.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_marry_dlglog(BitsArray ba, msg_marry_dlglog v)
		{
			ba.write_uint(v.dlgid, 32);
			ba.write_uint(v.tm, 32);
			ba.write_uint(v.addpt, 32);
			ba.write_uint(v.addmatept, 32);
			ba.write_bool(v.wifedo);
			ba.write_bool(v.mate != null);
			if (v.mate != null)
				msg_bits.write_msg_marry_mate(ba, v.mate);
		}

		public static msg_marry_dlglog read_msg_marry_dlglog(BitsArray buff)
		{
			msg_marry_dlglog v = new msg_marry_dlglog();
			v.dlgid = buff.read_uint(32);
			v.tm = buff.read_uint(32);
			v.addpt = buff.read_uint(32);
			v.addmatept = buff.read_uint(32);
			v.wifedo = buff.read_bool();
			// The mate is read only when the writer flagged it; otherwise v.mate keeps its initial
			// value.
			if (buff.read_bool())
				v.mate = msg_bits.read_msg_marry_mate(buff);
			return v;
		}
	}
}
