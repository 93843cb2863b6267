/*
 * Encodes and decodes two server-to-client chat messages as bit-packed fields on a BitsArray.
 * s2c_chat_msg carries a channel, an optional sender block, several optional broadcast blocks (tid
 * group, monster, special format, auction and item) and finally the text, in a fixed order.
 * Nothing in the stream marks where a field ends, so readbyte must consume every field in exactly
 * the order and width the sender used. Most optional parts are preceded by a one-bit presence
 * flag, and writebyte emits a reduced form that marks every block after the sender as absent.
 * s2c_chat_msg_res carries only a 16-bit signed result code.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortal(50160)]
	public class s2c_chat_msg : Protocol_base
	{
		/// <summary>
		/// The constructor copies this value into msg_type_, and writebyte subtracts
		/// message_define.S2C_RPC_BASE_ID from it to get the id handed to pack_rpc.
		/// </summary>
		public const ushort t_msg_type = 50160;

		//cross下发界面频道,具体含义见枚举CHAT_TP
		public uint tp = 99;

		//cross下发发送人的guid,名字,是否gm,会可操作此消息对象的action
		public uint cid;
		//世界频道线，如果是世界或跨服，返回具体线1到K,具体怎么转换本协议不包含
		public uint line;
		//性别,其他情况无
		public uint sex;
		//阵营,无
		public uint camp;
		//职业,无，注：12月1日打钱改为枚举CARR_MOD
		public uint carr;
		//cross下发vip等级
		public uint vip;
		//cross下发pvip等级 年度vip
		public uint pvip;
		/// <summary>
		/// Entry type for pvipinfo: readbyte reads pf unconditionally, then each of the four levels
		/// behind its own presence bit as a 5-bit value (0 to 31), so a level that is not sent
		/// stays 0.
		/// </summary>
		public class pvipinfoC
		{
			//玩家帐号
			public string pf;
			//年度vip等级 5位
			public uint pvip;
			//去年年度vip等级 5位
			public uint ypvip;
			//本季度vip等级 5位
			public uint platvip;
			//去年本季度vip等级 5位
			public uint platyvip;
		}
		//玩家帐号年度vip等级
		public List<pvipinfoC> pvipinfo;

		//cross下发自己是否是GM，下面跨服GM部分为跨服名字
		public uint selfflag;
		public uint errStr;
		//跨服GM
		public string wispername;
		//cross下发发送者是否为GM
		public bool hasBordcast;
		//跨服GM guid
		public uint guid_gm;
		//cross下发玩家成就id
		public List<uint> achives;
		//cross下发的发送者的名字（跨服)
		public string nm;
		//已废弃:cross下发的用于聊天提取的tid
		public uint tid;

		//已废弃:cross下发的用于聊天提取，动态性质, 单人本提取的物品id
		public uint ltpid;

		//已废弃:cross下发的用于聊天提取，动态性质, 单人本提取的，如果是多人本
		public uint ldiff;

		/// <summary>
		/// Filled only when its presence bit is set: did (16 bits) and bcast (2 bits) are always
		/// read together, while iid (12 bits) and mpid (16 bits) each have their own flag.
		/// </summary>
		public class monsC
		{
			//cross下发的广播定义id
			public uint did;
			////cross下发的广播方式，参见CHAT_MOBS_BCT_TP
			public uint bcast;
			//cross下发的广播怪物id
			public uint iid;
			//cross下发的mons样式
			public uint mpid;
		}
		//mons的广播
		public monsC mons;

		/// <summary>
		/// Decoded from an 8-bit tp followed by a long chain of fields, each behind its own
		/// presence bit, so any subset may arrive; uints that are not sent stay 0 and strings and
		/// lists stay null.
		/// </summary>
		public class specC
		{
			//原单广播里面的内容
			//cross下发的专用结构类型id CHAT_SPEFMT_TP
			public uint tp;
			//cross下发的guid
			public uint cid;
			//cross下发的玩家名字
			public string name;
			//cross下发的玩家阵营
			public uint camp;
			//cross下发的职业
			public uint carr;
			//cross下发的性别
			public uint sex;
			//cross下发的职业等阶
			public uint carrlvl;
			//cross下发的帮会id
			public uint clanid;
			//cross下发的帮会名字
			public string clname;
			//cross下发的整数1
			public uint par;
			//cross下发的整数2
			public uint par1;
			//cross下发的整数3
			public uint par2;
			//cross下发的整数4
			public uint par3;
			//cross下发的项链tid
			public uint ltpid;
			//cross下发的名片id
			public uint ckp;
			//cross下发的突破挑战类型 CHAT_SPECDIE_TP
			public uint kmtp;
			//追加定义
			//cross下发的插入样式id
			public uint mpid;
			//cross下发的线路
			public uint line;
			/// <summary>
			/// Created only when its flag is set, and its own fields follow in order, again each
			/// behind a presence bit.
			/// </summary>
			public OtherItemInfo itm;
			//以下技能
			public uint skilid;
			//古玩id
			public uint meriid;
			/// <summary>
			/// These three are read after skilid and meriid, the names as strings and tarcamp as 2
			/// bits, each with its own flag.
			/// </summary>
			public string tarnm;
			public string tarclname;
			public uint tarcamp;

			//成就id列表
			public List<uint> achives;
			/// <summary>
			/// The first red-paper group reads total, key and count as three 20-bit values under
			/// one flag; the second group, under the next flag, reads fetched amount, key, sender
			/// id and index, so when both groups arrive red_paper_key holds the value from the
			/// second.
			/// </summary>
			public uint red_paper_total_yb;
			public uint red_paper_key;
			public uint red_paper_cnt;
			public uint red_paper_fetch_yb;
			public uint snd_ply_cid;
			public uint index;
		}
		//专用结构体 带特定样式的
		public specC spec;
		/// <summary>
		/// Read as 4 bits only when the auction/item block flag is set; auc_broad and itm_broad
		/// inside that block each have a further flag of their own.
		/// </summary>
		public uint sub_tp;
		/// <summary>
		/// All seven fields arrive together under a single flag: itm_id 32 bits, template id, count
		/// and price 16 bits each, one bit for itm_bnd, flvl 5 bits and cid 24 bits.
		/// </summary>
		public class auc_broadC
		{
			//拍卖物品
			public uint itm_id;
			public uint itm_tpid;
			//物品是否绑定
			public bool itm_bnd;
			//物品数量
			public uint itm_cnt;
			//物品价格
			public uint itm_price;
			public uint flvl;
			public uint cid;
		}
		public auc_broadC auc_broad;
		/// <summary>
		/// List entries read after an 8-bit count, each as a fixed 53 bits with no optional parts.
		/// </summary>
		public class itm_broadC
		{
			public uint itm_id;//物品id
			public uint itm_tpid;//物品模版ID
			public uint flvl;//物品日志，判断优先展示
		}
		public List<itm_broadC> itm_broad;
		//cross下发的最后1段，用户发送的消息
		public string msg;
		//lvlsideid
		public int lvlsideid = -9999999;

		//-------protocol----------
		public s2c_chat_msg()
		{
			// Every instance carries its type id in msg_type_ from construction on, before any
			// read or write.
			msg_type_ = t_msg_type;
		}
		/// <summary>
		/// The channel, the sender (when it has a name) and the words; the other blocks are sent absent.
		/// </summary>
		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// tp is encoded in 4 bits, the same width readbyte uses, so only values 0 to 15 fit
			// the field.
			ba.write_uint(tp, 4);
			// The sender block is present exactly when nm is set; with nm null the output is just
			// tp, a false flag, four false flags, msg and the last false flag.
			ba.write_bool(nm != null);
			if(nm != null)
			{
				ba.write_uint(cid, 24);
				ba.write_uint(line, 4);
				ba.write_uint(sex, 2);
				ba.write_uint(camp, 2);
				ba.write_uint(carr, 4);
				// The five false flags stand for vip, pvip, pvipinfo, guid_gm and achives, in the
				// order readbyte checks them, so the reader leaves those fields at their defaults.
				for(int i = 0; i < 5; i++)
				{
					ba.write_bool(false);
				}
				// nm goes after the five flags because readbyte reads it last inside the sender
				// block.
				ba.write_str(nm);
			}
			// These four false flags mark the tid/ltpid/ldiff group, mons, spec and the sub_tp
			// block as absent.
			for(int i = 0; i < 4; i++)
			{
				ba.write_bool(false);
			}
			// msg carries no flag; readbyte always reads it after the optional blocks.
			ba.write_str(msg);
			// This last false flag leaves lvlsideid at its -9999999 default on the reading side.
			ba.write_bool(false);
			return msg_bits.pack_rpc(t_msg_type - message_define.S2C_RPC_BASE_ID, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// count and j are shared by every list loop below; each loop resets j and overwrites
			// count before use.
			uint count=0;
			uint j=0;
			// tp is the only field read before any flag, with no check of the bits remaining.
			tp = buff.read_uint(4);
			// Every optional part uses this guard: the presence bit is read only while more than
			// one bit remains, so with one or zero bits left nothing is consumed and the field
			// keeps its default.
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				cid = buff.read_uint(24);
				line = buff.read_uint(4);
				sex = buff.read_uint(2);
				camp = buff.read_uint(2);
				carr = buff.read_uint(4);
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					vip = buff.read_uint(4);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					pvip = buff.read_uint(5);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					// A 3-bit count allows at most 7 entries; if fewer than 3 bits remain,
					// pvipinfo stays null even though its flag was set.
					if(buff.read_bits_available() >= 3)
					{
						count = buff.read_uint(3);
						pvipinfo = new List<pvipinfoC>();
						for(j=0;j<count;j++)
						{
							pvipinfoC outpvipinfo;
							outpvipinfo = new pvipinfoC();
							outpvipinfo.pf = buff.read_str();
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outpvipinfo.pvip = buff.read_uint(5);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outpvipinfo.ypvip = buff.read_uint(5);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outpvipinfo.platvip = buff.read_uint(5);
							}
							if(buff.read_bits_available() > 1 && buff.read_bool())
							{
								outpvipinfo.platyvip = buff.read_uint(5);
							}
							pvipinfo.Add(outpvipinfo);
						}
					}
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					// guid_gm takes only 2 bits here, so values 0 to 3.
					guid_gm = buff.read_uint(2);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					if(buff.read_bits_available() >= 8)
					{
						// An 8-bit count gives up to 255 achievement ids of 10 bits each (0 to
						// 1023); the same layout is used for spec.achives below.
						count = buff.read_uint(8);
						achives = new List<uint>();
						for(j=0;j<count;j++)
						{
							uint outachives;
							outachives = buff.read_uint(10);
							achives.Add(outachives);
						}
					}
				}
				nm = buff.read_str();
			}
			// The tid group is all or nothing under one flag: 12 + 12 + 8 = 32 bits.
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				tid = buff.read_uint(12);
				ltpid = buff.read_uint(12);
				ldiff = buff.read_uint(8);
			}
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				// mons is allocated only when its flag is set, so a message without it leaves mons
				// null.
				mons = new monsC();
				mons.did = buff.read_uint(16);
				mons.bcast = buff.read_uint(2);
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					mons.iid = buff.read_uint(12);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					mons.mpid = buff.read_uint(16);
				}
			}
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				// spec is allocated only when its flag is set; each of its fields below then has a
				// separate flag.
				spec = new specC();
				spec.tp = buff.read_uint(8);
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.cid = buff.read_uint(24);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.name = buff.read_str();
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.sex = buff.read_uint(2);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.camp = buff.read_uint(2);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.carr = buff.read_uint(4);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.carrlvl = buff.read_uint(5);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.clanid = buff.read_uint(24);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.clname = buff.read_str();
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					// par is the only one of the four integers read in 32 bits; par1 to par3 use
					// 24.
					spec.par = buff.read_uint(32);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.par1 = buff.read_uint(24);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.par2 = buff.read_uint(24);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.par3 = buff.read_uint(24);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.ltpid = buff.read_uint(12);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.ckp = buff.read_uint(11);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.kmtp = buff.read_uint(16);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					// mpid and line share one flag and are read together as 12 + 4 bits.
					spec.mpid = buff.read_uint(12);
					spec.line = buff.read_uint(4);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.itm = new OtherItemInfo();
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.id = buff.read_uint(16);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.tpid = buff.read_uint(16);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.flvl = buff.read_uint(5);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.flvl_exp = (int)buff.read_uint(32);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.fpt = buff.read_uint(30);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.fp = buff.read_uint(22);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.flag = buff.read_uint(24);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.cnt = buff.read_uint(10);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.exatt = (int)buff.read_uint(22);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.make_att = buff.read_uint(10);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.exatt_ex = buff.read_uint(22);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.exatt_show = buff.read_bool();
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.addition_att = new AdditionAttInfo();
						// The attribute id and level are two fixed 32-bit values under a single
						// flag.
						spec.itm.addition_att.att_id = buff.read_uint(32);
						spec.itm.addition_att.att_lvl = buff.read_uint(32);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.fh = buff.read_uint(5);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.aw = (int)buff.read_uint(10);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.aw_sk = (int)buff.read_uint(12);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.aw_sk_lvl = (int)buff.read_uint(10);
					}
					if(buff.read_bits_available() > 1 && buff.read_bool())
					{
						spec.itm.lolvl = (int)buff.read_uint(8);
					}
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.skilid = buff.read_uint(16);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.meriid = buff.read_uint(16);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.tarnm = buff.read_str();
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.tarclname = buff.read_str();
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.tarcamp = buff.read_uint(2);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					if(buff.read_bits_available() >= 8)
					{
						count = buff.read_uint(8);
						spec.achives = new List<uint>();
						for(j=0;j<count;j++)
						{
							uint outspec_achives;
							outspec_achives = buff.read_uint(10);
							spec.achives.Add(outspec_achives);
						}
					}
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.red_paper_total_yb = buff.read_uint(20);
					spec.red_paper_key = buff.read_uint(20);
					spec.red_paper_cnt = buff.read_uint(20);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					spec.red_paper_fetch_yb = buff.read_uint(20);
					spec.red_paper_key = buff.read_uint(20);
					spec.snd_ply_cid = buff.read_uint(20);
					spec.index = buff.read_uint(20);
				}
			}
			// This flag covers sub_tp and both broadcast parts; when it is clear neither auc_broad
			// nor itm_broad is read.
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				sub_tp = buff.read_uint(4);
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					auc_broad = new auc_broadC();
					auc_broad.itm_id = buff.read_uint(32);
					auc_broad.itm_tpid = buff.read_uint(16);
					auc_broad.itm_bnd = buff.read_bool();
					auc_broad.itm_cnt = buff.read_uint(16);
					auc_broad.itm_price = buff.read_uint(16);
					auc_broad.flvl = buff.read_uint(5);
					auc_broad.cid = buff.read_uint(24);
				}
				if(buff.read_bits_available() > 1 && buff.read_bool())
				{
					if(buff.read_bits_available() >= 8)
					{
						// The list is created before checking the count, so a set flag always
						// leaves itm_broad non-null, possibly empty.
						itm_broad = new List<itm_broadC>();
						count = buff.read_uint(8);
						for(j=0;j<count;j++)
						{
							itm_broadC outitm_broad;
							outitm_broad = new itm_broadC();
							outitm_broad.itm_id = buff.read_uint(32);
							outitm_broad.itm_tpid = buff.read_uint(16);
							outitm_broad.flvl = buff.read_uint(5);
							itm_broad.Add(outitm_broad);
						}
					}
				}
			}
			// msg follows every optional block, so any width read wrongly earlier shifts the text
			// as well.
			msg = buff.read_str();
			if(buff.read_bits_available() > 1 && buff.read_bool())
			{
				// lvlsideid is 4 bits cast to int (0 to 15); when its flag is absent it keeps
				// -9999999.
				lvlsideid = (int)buff.read_uint(4);
			}
			return this;
		}
	}
	[MessagePortal(50161)]
	public class s2c_chat_msg_res : Protocol_base
	{
		/// <summary>
		/// Same attribute-to-constant pairing as s2c_chat_msg, one id higher.
		/// </summary>
		public const ushort t_msg_type = 50161;

		//0成功发出，大于0值，错误码
		public int res;

		//-------protocol----------
		public s2c_chat_msg_res()
		{
			msg_type_ = t_msg_type;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// res travels as a 16-bit signed value through write_int and read_int, unlike the
			// unsigned fields of s2c_chat_msg.
			ba.write_int(res, 16);
			return msg_bits.pack_rpc(t_msg_type - message_define.S2C_RPC_BASE_ID, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res = buff.read_int(16);
			return this;
		}
	}
}
