/*
 * Carries the server-to-client mail messages between objects and bit streams: the mail list, one
 * mail with its attachment, the attachment, send, lock and delete results, and a new-mail notice.
 * Each writebyte packs the fields into a fresh BitsArray in a fixed order and bit width. It then
 * hands the stream to msg_bits.pack_rpc with the type number less 50000. Each readbyte reads the
 * same sequence back, so the two methods must always change together. Optional strings, objects
 * and lists are preceded by a presence bit, and lists also by a count.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	/// <summary>
	/// Mail list: the player's mails (glbmail 0) or the global ones (glbmail 1); with the global ones,
	/// those whose attachment the player took (glbmaillist, which MsgManager keeps as such).
	/// </summary>
	[MessagePortalAttribute(50152)]
	public class s2c_get_mail_list : Protocol_base
	{
		/// <summary>
		/// Holds the same number the constructor stores in msg_type_ and the MessagePortalAttribute
		/// carries.
		/// </summary>
		public const ushort t_msg_type = 50152;
		public uint glbmail;
		public List<mails> mails;
		public List<uint> glbmaillist;

		public s2c_get_mail_list()
		{
			msg_type_ = 50152;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Only two bits carry glbmail, so only 0 to 3 fit on the wire.
			ba.write_uint(glbmail, 2);
			// This is the presence bit: when it is false, no count or entries follow, and the
			// reader leaves the list null rather than making it empty.
			ba.write_bool(mails != null);
			if (mails != null)
			{
				// A 10-bit count holds at most 1023, so that is the most entries this list can
				// express.
				ba.write_uint((uint)mails.Count, 10);
				foreach (mails e0 in mails)
					msg_bits.write_mails(ba, e0);
			}
			ba.write_bool(glbmaillist != null);
			if (glbmaillist != null)
			{
				ba.write_uint((uint)glbmaillist.Count, 10);
				foreach (uint e0 in glbmaillist)
					ba.write_uint(e0, 32);
			}
			// 152 is 50152 less 50000; each class in this file passes its own type number less
			// 50000 here.
			return msg_bits.pack_rpc(152, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			// Fields must be read in exactly the order and widths writebyte used, or every later
			// field is read from the wrong bits.
			base.readbyte(buff);
			glbmail = buff.read_uint(2);
			if (buff.read_bool())
			{
				mails = new List<mails>();
				// The loop counts down from the 10-bit count and reads one entry per pass; a count
				// of 0 leaves an empty, non-null list.
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					mails.Add(msg_bits.read_mails(buff));
			}
			if (buff.read_bool())
			{
				glbmaillist = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					glbmaillist.Add(buff.read_uint(32));
			}
			return this;
		}
	}

	/// <summary>
	/// One mail, with its attachment in itm.
	/// </summary>
	[MessagePortalAttribute(50153)]
	public class s2c_get_mail : Protocol_base
	{
		public const ushort t_msg_type = 50153;
		public uint glbmail;
		public uint id;
		public uint tm;
		public string title;
		public string msg;
		public uint frmcid;
		public string frmnm;
		public uint flag;
		public msg_mails_itms itm;

		public s2c_get_mail()
		{
			msg_type_ = 50153;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(glbmail, 2);
			ba.write_uint(id, 32);
			ba.write_uint(tm, 32);
			ba.write_bool(title != null);
			if (title != null)
				ba.write_str(title);
			ba.write_bool(msg != null);
			if (msg != null)
				ba.write_str(msg);
			// Twenty-four bits limit frmcid to 0 through 16777215.
			ba.write_uint(frmcid, 24);
			ba.write_bool(frmnm != null);
			if (frmnm != null)
				ba.write_str(frmnm);
			// Four bits give flag a range of 0 to 15.
			ba.write_uint(flag, 4);
			ba.write_bool(itm != null);
			if (itm != null)
				msg_bits.write_msg_mails_itms(ba, itm);
			return msg_bits.pack_rpc(153, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			glbmail = buff.read_uint(2);
			id = buff.read_uint(32);
			tm = buff.read_uint(32);
			// When a presence bit is false the field is not assigned, so on a fresh instance it
			// stays null.
			if (buff.read_bool())
				title = buff.read_str();
			if (buff.read_bool())
				msg = buff.read_str();
			frmcid = buff.read_uint(24);
			if (buff.read_bool())
				frmnm = buff.read_str();
			flag = buff.read_uint(4);
			if (buff.read_bool())
				itm = msg_bits.read_msg_mails_itms(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50154)]
	public class s2c_get_mail_item_res : Protocol_base
	{
		public const ushort t_msg_type = 50154;
		public int res;
		public uint id;
		public List<uint> glbmaillist;

		public s2c_get_mail_item_res()
		{
			msg_type_ = 50154;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// res is signed: it is written with write_int and read back with read_int, both in 16
			// bits.
			ba.write_int(res, 16);
			ba.write_uint(id, 32);
			ba.write_bool(glbmaillist != null);
			if (glbmaillist != null)
			{
				ba.write_uint((uint)glbmaillist.Count, 10);
				foreach (uint e0 in glbmaillist)
					ba.write_uint(e0, 32);
			}
			return msg_bits.pack_rpc(154, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			id = buff.read_uint(32);
			if (buff.read_bool())
			{
				glbmaillist = new List<uint>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					glbmaillist.Add(buff.read_uint(32));
			}
			return this;
		}
	}

	[MessagePortalAttribute(50155)]
	public class s2c_send_mail_res : Protocol_base
	{
		public const ushort t_msg_type = 50155;
		public int res;

		public s2c_send_mail_res()
		{
			msg_type_ = 50155;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			return msg_bits.pack_rpc(155, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			return this;
		}
	}

	[MessagePortalAttribute(50156)]
	public class s2c_lock_mail_res : Protocol_base
	{
		public const ushort t_msg_type = 50156;

		public s2c_lock_mail_res()
		{
			msg_type_ = 50156;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The payload is empty, so only the message number reaches the receiver.
			return msg_bits.pack_rpc(156, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	/// <summary>
	/// A new mail: mail is a player's mail, glbmail a global one.
	/// </summary>
	[MessagePortalAttribute(50157)]
	public class s2c_got_new_mail : Protocol_base
	{
		public const ushort t_msg_type = 50157;
		public mails mail;
		public mails glbmail;

		public s2c_got_new_mail()
		{
			msg_type_ = 50157;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// mail and glbmail each have their own presence bit, so either, both or neither may be
			// sent.
			ba.write_bool(mail != null);
			if (mail != null)
				msg_bits.write_mails(ba, mail);
			ba.write_bool(glbmail != null);
			if (glbmail != null)
				msg_bits.write_mails(ba, glbmail);
			return msg_bits.pack_rpc(157, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
				mail = msg_bits.read_mails(buff);
			if (buff.read_bool())
				glbmail = msg_bits.read_mails(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50158)]
	public class s2c_del_mail_res : Protocol_base
	{
		public const ushort t_msg_type = 50158;
		public int res;
		public uint id;

		public s2c_del_mail_res()
		{
			msg_type_ = 50158;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			ba.write_uint(id, 32);
			return msg_bits.pack_rpc(158, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			id = buff.read_uint(32);
			return this;
		}
	}
}
