/*
 * Encodes and decodes a worship reply whose 4-bit tp picks one of five payloads: tp 1 achievement
 * counts and an optional god, tp 2 a list of logs, tp 3 a single id, tp 4 a god with full
 * equipment detail, and tp 5 two experience values. readbyte branches on tp after reading it, and
 * a tp outside 1 to 5 leaves the other fields untouched. writebyte encodes only the tp 1 body; for
 * any other tp it sends the 4-bit tp alone. The god object is shared by tp 1 and tp 4 but filled
 * with different members in each.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortal(50166)]
	public class s2c_worship_res : Protocol_base
	{
		public const ushort t_msg_type = 50166;

		public uint tp;
		//成就信息
		public List<msg_worship_wscnt> wscnt;
		//上任膜拜之神的信息
		public msg_worship_god god;
		//记录
		public List<msg_worship_logs> logs;
		//成就id
		public uint wsid;
		//剩余崇拜经验
		public uint totalexp;
		//新增崇拜经验
		public uint addexp;

		//-------protocol----------
		public s2c_worship_res()
		{
			msg_type_ = t_msg_type;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(tp, 4);
			// tp 1 (the counts and the god) in readbyte's form.
			if(tp == 1)
			{
				// wscnt must be non-null for tp 1; its count uses 4 bits (0 to 15) and each entry
				// a 5-bit id and a 5-bit cnt (0 to 31).
				ba.write_uint((uint)wscnt.Count, 4);
				foreach(msg_worship_wscnt w in wscnt)
				{
					ba.write_uint(w.id, 5);
					ba.write_uint(w.cnt, 5);
				}
				ba.write_bool(god != null);
				if(god != null)
				{
					ba.write_uint(god.cid, 32);
					ba.write_uint(god.carr, 4);
					ba.write_uint(god.sex, 1);
					// god.eqp must be set; its count uses 5 bits (0 to 31), and each item is a
					// 16-bit tpid, a 5-bit flvl and one bit for exatt.
					ba.write_uint((uint)god.eqp.Count, 5);
					foreach(msg_eqp e in god.eqp)
					{
						ba.write_uint(e.tpid, 16);
						ba.write_uint(e.flvl, 5);
						ba.write_bool(e.exatt);
					}
					// clanid and expire use -9999999 as absent, so any larger value, 0 included,
					// is flagged and written.
					ba.write_bool(god.clanid > -9999999);
					if(god.clanid > -9999999)
					{
						ba.write_uint((uint)god.clanid, 24);
					}
					ba.write_bool(god.expire > -9999999);
					if(god.expire > -9999999)
					{
						ba.write_uint((uint)god.expire, 32);
					}
					// nm goes last in the god block, after both optional values, as readbyte
					// expects.
					ba.write_str(god.nm);
				}
			}
			return msg_bits.pack_rpc(166, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			uint count=0;
			uint j=0;
			// If fewer than 4 bits remain, tp keeps its current value and no payload is read.
			if(buff.read_bits_available() >= 4)
			{
				tp = buff.read_uint(4);
				if(tp == 1)
				{
					// If the count cannot be read, wscnt stays null but the god flag is still
					// checked next.
					if(buff.read_bits_available() >= 4)
					{
						wscnt = new List<msg_worship_wscnt>();
						count = buff.read_uint(4);
						for(j=0;j<count;j++)
						{
							msg_worship_wscnt outwscnt;
							outwscnt = new msg_worship_wscnt();
							outwscnt.id = buff.read_uint(5);
							outwscnt.cnt = buff.read_uint(5);
							wscnt.Add(outwscnt);
						}
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						god = new msg_worship_god();
						god.cid = buff.read_uint(32);
						god.carr = buff.read_uint(4);
						god.sex = buff.read_uint(1);
						if(buff.read_bits_available() >= 5)
						{
							god.eqp = new List<msg_eqp>();
							count = buff.read_uint(5);
							for(j=0;j<count;j++)
							{
								msg_eqp outgod_eqp;
								outgod_eqp = new msg_eqp();
								outgod_eqp.tpid = buff.read_uint(16);
								outgod_eqp.flvl = buff.read_uint(5);
								outgod_eqp.exatt = buff.read_bool();
								god.eqp.Add(outgod_eqp);
							}
						}
						if(buff.read_bits_available() > 1 && buff.read_bool())
						{
							god.clanid = (int)buff.read_uint(24);
						}
						if(buff.read_bits_available() > 1 && buff.read_bool())
						{
							god.expire = (int)buff.read_uint(32);
						}
						god.nm = buff.read_str();
					}
				}
				if(tp == 2)
				{
					// A 5-bit count allows up to 31 logs, each a 32-bit cid, a 32-bit tm, a 4-bit
					// wsid and a name string.
					if(buff.read_bits_available() >= 5)
					{
						logs = new List<msg_worship_logs>();
						count = buff.read_uint(5);
						for(j=0;j<count;j++)
						{
							msg_worship_logs outlogs;
							outlogs = new msg_worship_logs();
							outlogs.cid = buff.read_uint(32);
							outlogs.tm = buff.read_uint(32);
							outlogs.wsid = buff.read_uint(4);
							outlogs.nm = buff.read_str();
							logs.Add(outlogs);
						}
					}
				}
				if(tp == 3)
				{
					wsid = buff.read_uint(4);
				}
				if(tp == 4)
				{
					// In tp 4 the god has no presence flag and is always built; it fills name
					// rather than nm, and adds camp and carrlvl.
					god = new msg_worship_god();
					god.cid = buff.read_uint(32);
					god.name = buff.read_str();
					god.sex = buff.read_uint(1);
					god.camp = (int)buff.read_uint(2);
					god.carr = buff.read_uint(4);
					god.carrlvl = (int)buff.read_uint(5);
					if(buff.read_bits_available() >= 5)
					{
						god.Eqps = new List<EquipInfo>();
						count = buff.read_uint(5);
						for(j=0;j<count;j++)
						{
							EquipInfo outgod_Eqps;
							outgod_Eqps = new EquipInfo();
							// Each equipment entry mixes fixed and optional fields: tpid and flvl,
							// optional flvl_exp, then fixed fpt (30 bits), fp (22), exatt (22),
							// flag (24) and one bnd bit.
							outgod_Eqps.tpid = buff.read_uint(16);
							outgod_Eqps.flvl = buff.read_uint(5);
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.flvl_exp = (int)buff.read_uint(32);
							}
							outgod_Eqps.fpt = buff.read_uint(30);
							outgod_Eqps.fp = buff.read_uint(22);
							outgod_Eqps.exatt = (int)buff.read_uint(22);
							outgod_Eqps.flag = buff.read_uint(24);
							outgod_Eqps.bnd = buff.read_bool();
							// Stones have no flag: a 3-bit count (up to 7) and per stone 32 + 16 +
							// 1 + 3 + 1 = 53 bits.
							if(buff.read_bits_available() >= 3)
							{
								outgod_Eqps.stn = new List<StoneInfo>();
								uint countout_Eqps;
								countout_Eqps = buff.read_uint(3);
								for(uint out_Epsi=0;out_Epsi<countout_Eqps;out_Epsi++)
								{
									StoneInfo outgod_Epsout_Eqps;
									outgod_Epsout_Eqps = new StoneInfo();
									outgod_Epsout_Eqps.id = buff.read_uint(32);
									outgod_Epsout_Eqps.tpid = buff.read_uint(16);
									outgod_Epsout_Eqps.bnd = buff.read_bool();
									outgod_Epsout_Eqps.idx = buff.read_uint(3);
									outgod_Epsout_Eqps.is_active = (Cross.Variant)buff.read_bool();
									outgod_Eqps.stn.Add(outgod_Epsout_Eqps);
								}
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.dura = buff.read_uint(16);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.expire = buff.read_uint(32);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.veriex_cnt = buff.read_uint(3);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.wh = new Wh();
								// One flag covers bcnt and kcnt (24 bits each) and the brk bit.
								outgod_Eqps.bcnt = buff.read_uint(24);
								outgod_Eqps.kcnt = buff.read_uint(24);
								outgod_Eqps.brk = buff.read_bool();
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.addition_att = new AdditionAttInfo();
								outgod_Eqps.addition_att.att_id = buff.read_uint(32);
								outgod_Eqps.addition_att.att_lvl = buff.read_uint(32);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.fh = buff.read_uint(5);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.aw = (int)buff.read_uint(10);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.aw_sk = (int)buff.read_uint(12);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.aw_sk_lvl = (int)buff.read_uint(10);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.grdlvl = (int)buff.read_uint(5);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.gs_exp = (int)buff.read_uint(32);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.gs_achive = (int)buff.read_uint(5);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.gs_lock = (int)buff.read_uint(5);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								// btatt entries are signed values read with read_int, a 7-bit id
								// and a 10-bit lvl, after a 3-bit count; tmpbtatt below adds a
								// 3-bit idx before each.
								outgod_Eqps.btatt = new List<Btatt>();
								uint countbtatt;
								countbtatt = buff.read_uint(3);
								for(uint btatti=0;btatti<countbtatt;btatti++)
								{
									Btatt outgod_Epsbtatt;
									outgod_Epsbtatt = new Btatt();
									outgod_Epsbtatt.id = buff.read_int(7);
									outgod_Epsbtatt.lvl = buff.read_int(10);
									outgod_Eqps.btatt.Add(outgod_Epsbtatt);
								}
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.tmpbtatt = new List<Btatt>();
								uint counttmpbtatt;
								counttmpbtatt = buff.read_uint(3);
								for(uint tmpbtatti=0;tmpbtatti<counttmpbtatt;tmpbtatti++)
								{
									Btatt outgod_Epstmpbtatt;
									outgod_Epstmpbtatt = new Btatt();
									outgod_Epstmpbtatt.idx = buff.read_int(3);
									outgod_Epstmpbtatt.id = buff.read_int(7);
									outgod_Epstmpbtatt.lvl = buff.read_int(10);
									outgod_Eqps.tmpbtatt.Add(outgod_Epstmpbtatt);
								}
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outgod_Eqps.t_lvl = buff.read_uint(5);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								// The avatar id and expiry share a single flag, each 32 bits.
								outgod_Eqps.avatar_id = buff.read_uint(32);
								outgod_Eqps.avatar_expire = buff.read_uint(32);
							}
							god.Eqps.Add(outgod_Eqps);
						}
					}
				}
				if(tp == 5)
				{
					// tp 5 reads both values without checking the remaining bits.
					totalexp = buff.read_uint(32);
					addexp = buff.read_uint(32);
				}
			}
			return this;
		}
	}
}
