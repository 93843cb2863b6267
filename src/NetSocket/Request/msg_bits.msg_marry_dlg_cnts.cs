/*
 * Packs a dialog id in 32 bits and a count in 16 bits (0 to 65535), and the reader takes them back
 * in the same order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_marry_dlg_cnts(BitsArray ba, msg_marry_dlg_cnts v)
		{
			ba.write_uint(v.dlgid, 32);
			ba.write_uint(v.cnt, 16);
		}

		public static msg_marry_dlg_cnts read_msg_marry_dlg_cnts(BitsArray buff)
		{
			msg_marry_dlg_cnts v = new msg_marry_dlg_cnts();
			v.dlgid = buff.read_uint(32);
			v.cnt = buff.read_uint(16);
			return v;
		}
	}
}
