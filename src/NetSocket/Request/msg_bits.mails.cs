/*
 * Turns a mails record into bits and back in a fixed field order. title, itm (in the msg_tpawds
 * layout) and msg each follow a presence bit. glbmail, lvl, acttm and fintm are signed 32-bit
 * values that are always sent, and tp is 4 bits wide, holding 0 to 15.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_mails(BitsArray ba, mails v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.tm, 32);
			ba.write_bool(v.title != null);
			if (v.title != null)
				ba.write_str(v.title);
			ba.write_uint(v.frmcid, 32);
			ba.write_uint(v.flag, 32);
			ba.write_int(v.glbmail, 32);
			ba.write_uint(v.itms_cnt, 32);
			ba.write_uint(v.tp, 4);
			// itm's own bits follow only when it is non-null, and read_msg_tpawds must consume
			// exactly those bits.
			ba.write_bool(v.itm != null);
			if (v.itm != null)
				msg_bits.write_msg_tpawds(ba, v.itm);
			ba.write_int(v.lvl, 32);
			ba.write_int(v.acttm, 32);
			ba.write_int(v.fintm, 32);
			ba.write_bool(v.msg != null);
			if (v.msg != null)
				ba.write_str(v.msg);
		}

		public static mails read_mails(BitsArray buff)
		{
			mails v = new mails();
			v.id = buff.read_uint(32);
			v.tm = buff.read_uint(32);
			if (buff.read_bool())
				v.title = buff.read_str();
			v.frmcid = buff.read_uint(32);
			v.flag = buff.read_uint(32);
			v.glbmail = buff.read_int(32);
			v.itms_cnt = buff.read_uint(32);
			v.tp = buff.read_uint(4);
			if (buff.read_bool())
				v.itm = msg_bits.read_msg_tpawds(buff);
			v.lvl = buff.read_int(32);
			v.acttm = buff.read_int(32);
			v.fintm = buff.read_int(32);
			if (buff.read_bool())
				v.msg = buff.read_str();
			return v;
		}
	}
}
