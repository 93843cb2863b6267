/*
 * Encodes and decodes two server-to-client lottery-log messages as bit-packed BitsArray fields.
 * s2c_add_self_lottery_log treats -9999999 in its int fields and null in its lists as absent and
 * signals each with a presence bit; readbyte walks the same sequence of optional parts that
 * writebyte emits, including logs, which writebyte marks absent. write_tmp_awd is shared by the
 * top-level tmp_awd list and each entry of all_tmp_awd, so both encode awards identically.
 * s2c_other_lottery_log sends a level and id header followed by a counted list of log entries,
 * each ending in a name string.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortal(50162)]
	public class s2c_add_self_lottery_log : Protocol_base
	{
		public const ushort t_msg_type = 50162;

		public List<msg_lotterylogs> logs;
		public List<msg_lottery_tmp_awd> tmp_awd;
		public List<msg_lottery_all_tmp_awd> all_tmp_awd;
		/// <summary>
		/// -9999999 marks tp, lolvl and day_cnt as absent: writebyte sends a false flag for it, and
		/// readbyte leaves the default when the flag is missing.
		/// </summary>
		public int tp = -9999999;
		public int lolvl = -9999999;
		public int day_cnt = -9999999;

		//-------protocol----------
		public s2c_add_self_lottery_log()
		{
			msg_type_ = t_msg_type;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Write order is tp, logs, lolvl, tmp_awd, day_cnt, all_tmp_awd, and it must match
			// readbyte exactly.
			ba.write_bool(tp != -9999999);
			if (tp != -9999999)
				ba.write_uint((uint)tp, 4);
			// logs is always sent as absent from this side.
			ba.write_bool(false);
			ba.write_bool(lolvl != -9999999);
			if (lolvl != -9999999)
				ba.write_uint((uint)lolvl, 8);
			ba.write_bool(tmp_awd != null);
			if (tmp_awd != null)
				write_tmp_awd(ba, tmp_awd);
			ba.write_bool(day_cnt != -9999999);
			if (day_cnt != -9999999)
				ba.write_uint((uint)day_cnt, 12);
			ba.write_bool(all_tmp_awd != null);
			if (all_tmp_awd != null)
			{
				// all_tmp_awd entries have no per-entry flag: each is an 8-bit lolvl followed by a
				// bare award list from write_tmp_awd, which is what readbyte's nested loop
				// expects.
				ba.write_uint((uint)all_tmp_awd.Count, 8);
				foreach (msg_lottery_all_tmp_awd a in all_tmp_awd)
				{
					ba.write_uint(a.lolvl, 8);
					write_tmp_awd(ba, a.tmp_awd);
				}
			}
			return msg_bits.pack_rpc(162, ba);
		}

		/// <summary>
		/// Writes an 8-bit count (0 to 255), then per award a 32-bit id, 10-bit cnt, an optional
		/// 2-bit bnd (absent when -9999999) and a false flag for vip_awd; awds must be non-null
		/// because Count is read first.
		/// </summary>
		static void write_tmp_awd(BitsArray ba, List<msg_lottery_tmp_awd> awds)
		{
			ba.write_uint((uint)awds.Count, 8);
			foreach (msg_lottery_tmp_awd a in awds)
			{
				ba.write_uint(a.id, 32);
				ba.write_uint(a.cnt, 10);
				ba.write_bool(a.bnd != -9999999);
				if (a.bnd != -9999999)
					ba.write_uint((uint)a.bnd, 2);
				ba.write_bool(false);
			}
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			uint count=0;
			uint j=0;
			// As in the chat message, a flag is read only while more than one bit remains;
			// otherwise the field keeps its default.
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				tp = (int)buff.read_uint(4);
			}
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				// The count is read only when at least 8 bits remain; otherwise logs stays null
				// even though its flag was set.
				if(buff.read_bits_available() >= 8)
				{
					logs = new List<msg_lotterylogs>();
					count = buff.read_uint(8);
					for(j=0;j<count;j++)
					{
						msg_lotterylogs outlogs;
						outlogs = new msg_lotterylogs();
						// Each log starts with fixed fields, 32 + 16 + 8 + 10 = 66 bits, followed
						// by three optional values with their own flags.
						outlogs.id = buff.read_uint(32);
						outlogs.tpid = buff.read_uint(16);
						outlogs.lolvl = buff.read_uint(8);
						outlogs.cnt = buff.read_uint(10);
						if(buff.read_bits_available() > 1 && buff.read_bool())
						{
							outlogs.exatt = (int)buff.read_uint(22);
						}
						if(buff.read_bits_available() > 1 && buff.read_bool())
						{
							outlogs.make_att = (int)buff.read_uint(22);
						}
						if(buff.read_bits_available() > 1 && buff.read_bool())
						{
							outlogs.par = (int)buff.read_uint(5);
						}
						logs.Add(outlogs);
					}
				}
			}
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				lolvl = (int)buff.read_uint(8);
			}
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				if(buff.read_bits_available() >= 8)
				{
					tmp_awd = new List<msg_lottery_tmp_awd>();
					count = buff.read_uint(8);
					for(j=0;j<count;j++)
					{
						msg_lottery_tmp_awd outtmp_awd;
						outtmp_awd = new msg_lottery_tmp_awd();
						outtmp_awd.id = buff.read_uint(32);
						outtmp_awd.cnt = buff.read_uint(10);
						if(buff.read_bits_available() > 1 && buff.read_bool())
						{
							outtmp_awd.bnd = (int)buff.read_uint(2);
						}
						if(buff.read_bits_available() > 1 && buff.read_bool())
						{
							outtmp_awd.vip_awd = new Cross.Variant();
							outtmp_awd.vip_awd = (Cross.Variant)buff.read_bool();
						}
						tmp_awd.Add(outtmp_awd);
					}
				}
			}
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				day_cnt = (int)buff.read_uint(12);
			}
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				if(buff.read_bits_available() >= 8)
				{
					all_tmp_awd = new List<msg_lottery_all_tmp_awd>();
					count = buff.read_uint(8);
					for(j=0;j<count;j++)
					{
						msg_lottery_all_tmp_awd outall_tmp_awd;
						outall_tmp_awd = new msg_lottery_all_tmp_awd();
						outall_tmp_awd.lolvl = buff.read_uint(8);
						// The nested award list has no flag of its own, matching write_tmp_awd,
						// and is read only if 8 bits remain for its count.
						if(buff.read_bits_available() >= 8)
						{
							outall_tmp_awd.tmp_awd = new List<msg_lottery_tmp_awd>();
							uint countout_tmp_awd;
							countout_tmp_awd = buff.read_uint(8);
							for(uint out_tmp_awdi=0;out_tmp_awdi<countout_tmp_awd;out_tmp_awdi++)
							{
								msg_lottery_tmp_awd outall_tmp_awdout_tmp_awd;
								outall_tmp_awdout_tmp_awd = new msg_lottery_tmp_awd();
								outall_tmp_awdout_tmp_awd.id = buff.read_uint(32);
								outall_tmp_awdout_tmp_awd.cnt = buff.read_uint(10);
								if(buff.read_bits_available() > 1 && buff.read_bool())
								{
									outall_tmp_awdout_tmp_awd.bnd = (int)buff.read_uint(2);
								}
								if(buff.read_bits_available() > 1 && buff.read_bool())
								{
									outall_tmp_awdout_tmp_awd.vip_awd = new Cross.Variant();
									outall_tmp_awdout_tmp_awd.vip_awd = (Cross.Variant)buff.read_bool();
								}
								outall_tmp_awd.tmp_awd.Add(outall_tmp_awdout_tmp_awd);
							}
						}
						all_tmp_awd.Add(outall_tmp_awd);
					}
				}
			}
			return this;
		}
	}
	[MessagePortal(50163)]
	public class s2c_other_lottery_log : Protocol_base
	{
		public const ushort t_msg_type = 50163;

		public uint curid;
		public List<msg_lotterylogs> logs;
		public uint lolvl;

		//-------protocol----------
		public s2c_other_lottery_log()
		{
			msg_type_ = t_msg_type;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The header is lolvl then curid with no flags; logs must be non-null here, since its
			// Count is written directly.
			ba.write_uint(lolvl, 8);
			ba.write_uint(curid, 32);
			ba.write_uint((uint)logs.Count, 8);
			foreach (msg_lotterylogs l in logs)
			{
				ba.write_uint(l.id, 32);
				ba.write_uint(l.tpid, 16);
				ba.write_uint(l.lolvl, 8);
				// make_att is written unconditionally as 22 bits, and readbyte reads it in the
				// same place with no flag.
				ba.write_uint((uint)l.make_att, 22);
				ba.write_uint(l.cnt, 10);
				// exatt is always sent as absent.
				ba.write_bool(false);
				ba.write_str(l.name);
			}
			return msg_bits.pack_rpc(163, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			uint count=0;
			uint j=0;
			lolvl = buff.read_uint(8);
			curid = buff.read_uint(32);
			// Unlike the other lists, this count needs strictly more than 8 bits remaining; with 8
			// or fewer left, logs stays null.
			if(buff.read_bits_available() > 8)
			{
				logs = new List<msg_lotterylogs>();
				count = buff.read_uint(8);
				for(j=0;j<count;j++)
				{
					msg_lotterylogs outlogs;
					outlogs = new msg_lotterylogs();
					outlogs.id = buff.read_uint(32);
					outlogs.tpid = buff.read_uint(16);
					outlogs.lolvl = buff.read_uint(8);
					outlogs.make_att = (int)buff.read_uint(22);
					outlogs.cnt = buff.read_uint(10);
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						outlogs.exatt = (int)buff.read_uint(22);
					}
					// name comes after the optional exatt, so the flag must be consumed first.
					outlogs.name = buff.read_str();
					logs.Add(outlogs);
				}
			}
			return this;
		}
	}
}
