/*
 * Carries the server's answer about a timed activity: a common head (activity id, optional
 * countdown pairs and a result code) and then a body whose layout is chosen by the 5-bit tp.
 * readbyte walks the bit stream field by field, with each optional part announced by a presence
 * bit, and it fills only the members that the body carries. writebyte emits the same layout for
 * some of the tp values. WriteRanks and WriteActs hold the list layouts that several tp bodies
 * share. The RPC id is the message type's offset from message_define.S2C_RPC_BASE_ID.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(50045)]
	public class s2c_get_ract_res :Protocol_base
	{
		public	const	ushort	t_msg_type = 50045;
		
		public	s2c_get_ract_res()
		{
			msg_type_ = t_msg_type;
		}
		public	uint	ractid;	
		/// <summary>
		/// -9999999 marks the countdown as not received. writebyte sends the firstracttm/combracttm
		/// pair only when firstracttm is above that value, and readbyte overwrites both together.
		/// </summary>
		public	int	firstracttm = -9999999;	//	7天繁荣活动倒计时
		public	int	combracttm = -9999999;	//	综合繁荣活动倒计时
		public	uint	tcyb_lott_sttm;	//	铜钱币翻牌活动倒计时
		public	uint	tcyb_lott_edtm;	//	铜钱币翻牌活动倒计时
		public	uint	tcyb_cost_lott_sttm;	//	Cost铜钱币翻牌倒计时
		public	uint	tcyb_cost_lott_edtm;	//	Cost铜钱币翻牌倒计时
		public	int	res;	//	0 成功 ，1已领取
		/// <summary>
		/// Selects the body layout in both directions. It is written and read in 5 bits, so only 0
		/// to 31 fit, and a value with no matching branch carries no body.
		/// </summary>
		public	uint	tp;	//	1 资源找回 (获取活动进度) 2. 庆典活动排行（镖会-魔宝） 3. 庆典活动排行（龙脉-天坑） 4.8.18级解锁新地图的时间限时皮肤活动 5.16级限时宝箱活动   6.天界升仙玉V4 限时返玉庆典活动7 仙侣同行 8.仙宗庆典活动 9.181级限时皮肤活动 10.一文返一玉活动  11钻石转盘  12.七夕活动 13.新服疯狂送（体力赠送）  14.新套装返玉庆典活动
		public	uint	rnkv;	//	资源进度值（排行榜）
		public	uint	recrnkv;	//	本次活动领取的排名
		public	uint	expire_tm;	//	排行榜过期时间
		public	uint	total_cnt;	//	总人数
		public	uint	rnkvdist;	//	名次间距
		public	uint	self_idx;	//	排名
		public	bool	act_over;	//	活动是否结束
		/// <summary>
		/// Filled for tp 2. writebyte converts it to pls entries without a null check, so it must
		/// be set before writing a tp 2 message.
		/// </summary>
		public	List<top>	top;
		public	uint	dget;	//	"天界升仙钻石 红包 1 领取 
		/// <summary>
		/// Uses the same sentinel as firstracttm. tp 2 writes fget behind a presence bit only when
		/// it is above -9999999, while tp 5 writes it in one bit without that check.
		/// </summary>
		public	int	fget=-9999999;	//	"限时宝箱 红包 1 领取 
		public	uint	begin_idx;	//	起始排名
		/// <summary>
		/// Holds tp 3's first ranking, which has a 4-bit count (up to 15 roles). rnk_pls follows
		/// with a 5-bit count (up to 31).
		/// </summary>
		public	List<pls>	pls;
		public	List<pls>	rnk_pls;
		/// <summary>
		/// awdacts and target_acts share one shape but carry different target fields. awdacts
		/// targets carry leftcnt and selfgot; target_acts targets carry monid, cnt and can_get_awd,
		/// each behind its own flag.
		/// </summary>
		public	List<awdacts>	awdacts;
		public	List<awdacts>	target_acts;
		public	uint	tid;	//	目标达成活动类型
		public	uint	leftcnt;	//	剩余可领取数量
		public	bool	selfgot;	//	自已是否领取目标活动奖励
		public	List<clanracts>	clanracts;
		public	List<uint>	gotawd;	//	已领取活动奖励ID
		/// <summary>
		/// ybract is tp 10's body and csract is tp 14's. Both hold rnkary entries in the order ybs,
		/// name, cid; csract entries also carry carr.
		/// </summary>
		public	ybract	ybract;
		public	bool	gotawd_bool;	//	限制英魂限时排行已领取
		public	festact	festact;
		public	csract	csract;
		public	List<shoppingact>	shoppingact;	//	商品使用情况
		public	List<maxply>	maxply;	//	最大购买数量方案
		public	string	type = string.Empty;
		public	uint	charge_yb;	//	钻石兑换
		public	List<first_mode>	finAwdState;	//	充值奖励领取状态
		public	List<first_mode>	encAwdState;	//	限时充值奖励领取状态
		/// <summary>
		/// The mirror of readbyte's head: the activity id, the first activity times (when set), the result and the
		/// sub-protocol type with the rank value of tp 1, a rank activity's state (tp 2: the role's value and place, the
		/// first places, its award taken when set) and ranking (tp 3), the flags of tp 4 and 5, the target activities of tp 6 (each
		/// target's claims left and taken; its monster, kills left and reached), the claimed target of tp 7, a top-up race's
		/// ybract of tp 10 (its places, the role's place and total) and the boxes bought of tp 16 (no day's limits); the
		/// lists of the other types are not written.
		/// </summary>
		public	override byte[] writebyte()
		{
			// The base call's return value is discarded, and the payload is built in the new
			// BitsArray below.
			base.writebyte();
			BitsArray buff = new BitsArray();
			buff.write_bool(true);
			buff.write_uint(ractid, 16);
			// Example: firstracttm 3600 gives one set bit followed by two 32-bit values, while the
			// default -9999999 gives a single clear bit. combracttm rides on firstracttm's flag,
			// so it is never sent on its own.
			buff.write_bool(firstracttm > -9999999);
			if (firstracttm > -9999999)
			{
				buff.write_uint((uint)firstracttm, 32);
				buff.write_uint((uint)combracttm, 32);
			}
			// Both lottery countdown pairs are marked absent, so readbyte leaves the four tcyb_*
			// fields as they were.
			buff.write_bool(false);
			buff.write_bool(false);
			buff.write_bool(true);
			// res goes out through write_int in 16 bits, matching readbyte's read_int(16).
			buff.write_int(res, 16);
			buff.write_bool(true);
			// tp follows a set flag. At this point readbyte also needs more than five bits left
			// before it reads tp.
			buff.write_uint(tp, 5);
			if (tp == 1)
				buff.write_uint(rnkv, 32);
			else if (tp == 2)
			{
				buff.write_uint(rnkv, 32);
				buff.write_uint(recrnkv, 32);
				buff.write_uint(expire_tm, 32);
				buff.write_uint(total_cnt, 8);
				buff.write_uint(rnkvdist, 32);
				buff.write_uint(self_idx, 8);
				buff.write_bool(act_over);
				// This set flag announces the top list, and readbyte then reads its 4-bit count.
				buff.write_bool(true);
				WriteRanks(buff, top.ConvertAll(t => new pls { cid = t.cid, rnkv = t.rnkv, name = t.name }), 4);
				// dget's flag is clear here, so a tp 2 message built by writebyte never carries
				// dget.
				buff.write_bool(false);
				buff.write_bool(fget > -9999999);
				if (fget > -9999999)
					buff.write_uint((uint)fget, 1);
			}
			else if (tp == 3)
			{
				buff.write_uint(expire_tm, 32);
				buff.write_uint(total_cnt, 8);
				buff.write_uint(begin_idx, 8);
				buff.write_bool(act_over);
				// tp 3's lists carry no presence flags. Their counts follow act_over directly: 4
				// bits for pls and 5 bits for rnk_pls, and both lists must be non-null.
				WriteRanks(buff, pls, 4);
				WriteRanks(buff, rnk_pls, 5);
			}
			else if (tp == 4)
				buff.write_uint(dget, 1);
			else if (tp == 5)
				buff.write_uint((uint)fget, 1);
			else if (tp == 6)
			{
				// For each target, leftcnt takes 15 bits (0 to 32767) and selfgot takes one bit.
				WriteActs(buff, awdacts, t =>
				{
					buff.write_uint(t.leftcnt, 15);
					buff.write_bool(t.selfgot);
				});
				// This is target_acts' presence flag, which readbyte checks before the second
				// list's 10-bit count.
				buff.write_bool(true);
				WriteActs(buff, target_acts, t =>
				{
					// Every target field is marked present, so readbyte fills monid (16 bits), cnt
					// (10 bits) and can_get_awd for each target.
					buff.write_bool(true);
					buff.write_uint(t.monid, 16);
					buff.write_bool(true);
					buff.write_uint(t.cnt, 10);
					buff.write_bool(true);
					buff.write_bool(t.can_get_awd);
				});
			}
			else if (tp == 7)
			{
				// A tp 7 body has a 4-bit tid, a 15-bit leftcnt and then selfgot.
				buff.write_uint(tid, 4);
				buff.write_uint(leftcnt, 15);
				buff.write_bool(selfgot);
			}
			else if (tp == 10)
			{
				buff.write_uint(ybract.expire_tm, 32);
				buff.write_bool(ybract.act_over);
				buff.write_bool(ybract.gotawd);
				// The 6-bit count allows up to 63 entries. Each entry is written as ybs, name,
				// cid, which differs from the pls order of cid, value, name.
				buff.write_uint((uint)ybract._rnkary.Count, 6);
				foreach (rnkary r in ybract._rnkary)
				{
					buff.write_uint(r.ybs, 32);
					buff.write_str(r.name);
					buff.write_uint(r.cid, 24);
				}
				// self_idx (24 bits) and self_ybs (32 bits, cast from int) are each sent behind a
				// set flag, matching readbyte's two optional reads.
				buff.write_bool(true);
				buff.write_uint(ybract.self_idx, 24);
				buff.write_bool(true);
				buff.write_uint((uint)ybract.self_ybs, 32);
			}
			else if (tp == 16)
			{
				// shoppingact is flagged present and sent with an 8-bit count (up to 255 entries),
				// each entry a 16-bit tpid and a 16-bit buycnt. The closing clear flag leaves
				// maxply out.
				buff.write_bool(true);
				buff.write_uint((uint)shoppingact.Count, 8);
				foreach (shoppingact s in shoppingact)
				{
					buff.write_uint(s.tpid, 16);
					buff.write_uint(s.buycnt, 16);
				}
				buff.write_bool(false);
			}
			return msg_bits.pack_rpc(t_msg_type - message_define.S2C_RPC_BASE_ID, buff);
		}
		// A ranking's roles as readbyte reads them (tp 2's top, tp 3's lists): its count of bits bits, each cid, value, name.
		static void WriteRanks(BitsArray buff, List<pls> ranks, uint bits)
		{
			buff.write_uint((uint)ranks.Count, bits);
			foreach (pls p in ranks)
			{
				// Each role takes 24 bits of cid and 32 bits of value before its string. With bits
				// 4, three roles cost 4 + 3×56 bits plus the three names.
				buff.write_uint(p.cid, 24);
				buff.write_uint(p.rnkv, 32);
				buff.write_str(p.name);
			}
		}
		// The target activities of tp 6 as readbyte reads them: each one's id and targets, a target's tid and then its fields.
		static void WriteActs(BitsArray buff, List<awdacts> acts, System.Action<tar> fields)
		{
			buff.write_uint((uint)acts.Count, 10);
			foreach (awdacts act in acts)
			{
				buff.write_uint(act.id, 10);
				// Each activity has a 10-bit id and a 4-bit target count (up to 15 targets).
				// fields runs after each target's 4-bit tid, which lets tp 6's two lists share
				// this loop; acts and every act.tar must be non-null.
				buff.write_uint((uint)act.tar.Count, 4);
				foreach (tar t in act.tar)
				{
					buff.write_uint(t.tid, 4);
					fields(t);
				}
			}
		}
		public	override Iclient_requst	readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// An optional part is read only when its flag is set and more than one bit remains.
			// Members the stream does not carry keep whatever values they held before this call.
			uint alen;
			uint len;
			//	活动ID
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				ractid = buff.read_uint(16);
			}
			//	7天繁荣活动倒计时
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				firstracttm = (int)buff.read_uint(32);
				combracttm = (int)buff.read_uint(32);
			}
			//	铜钱币翻牌活动倒计时
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				tcyb_lott_sttm = buff.read_uint(32);
				tcyb_lott_edtm = buff.read_uint(32);
			}
			//	Cost铜钱币翻牌倒计时
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				tcyb_cost_lott_sttm = buff.read_uint(32);
				tcyb_cost_lott_edtm = buff.read_uint(32);
			}
			//	0 成功 ，1已领取
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				res = buff.read_int(16);
			}
			//	活动类型
			if(buff.read_bits_available()>1&&buff.read_bool()&&buff.read_bits_available()>5)
			{
				// tp chooses one body. Values with no branch (0 and 17 to 31) read nothing
				// further.
				tp = buff.read_uint(5);
				//	"1 资源找回 (获取活动进度)..."
				if(tp == 1)
				{
					rnkv = buff.read_uint(32);
				}
				else if(tp == 2)
				{
					// tp 2 starts with fixed fields that have no flags: rnkv, recrnkv and
					// expire_tm (32 bits each), total_cnt (8), rnkvdist (32), self_idx (8) and
					// act_over, 145 bits in all.
					rnkv = buff.read_uint(32);
					recrnkv = buff.read_uint(32);
					expire_tm = buff.read_uint(32);
					total_cnt = buff.read_uint(8);
					rnkvdist = buff.read_uint(32);
					self_idx = buff.read_uint(8);
					act_over = buff.read_bool();
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						if(buff.read_bits_available() >= 4)
						{
							alen = buff.read_uint(4);
							// A new list replaces top only when four count bits remain; otherwise
							// top keeps its earlier value.
							top = new List<top>();
							for(uint i=0;i<alen;i++)
							{
								top		top_tmp;
								top_tmp.cid = buff.read_uint(24);
								top_tmp.rnkv = buff.read_uint(32);
								top_tmp.name = buff.read_str();
								top.Add(top_tmp);
							}
						}
					}
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						// dget and fget are each read from a single bit here, so they end up 0 or
						// 1.
						dget = buff.read_uint(1);
					}
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						fget = (int)buff.read_uint(1);
					}
				}
				//	龙脉，天坑，魔宝，镖局活动
				else if(tp == 3)
				{
					// tp 3 reads expire_tm, total_cnt and begin_idx (32 + 8 + 8 bits) and
					// act_over, then the two rank lists with no presence flags.
					expire_tm = buff.read_uint(32);
					total_cnt = buff.read_uint(8);
					begin_idx = buff.read_uint(8);
					act_over = buff.read_bool();
					if(buff.read_bits_available() >= 4)
					{
						alen = buff.read_uint(4);
						pls = new List<pls>();
						for(uint i=0;i<alen;i++)
						{
							pls		pls_tmp;
							pls_tmp.cid = buff.read_uint(24);
							pls_tmp.rnkv = buff.read_uint(32);
							pls_tmp.name = buff.read_str();
							pls.Add(pls_tmp);
						}
					}
					if(buff.read_bits_available() >= 5)
					{
						alen = buff.read_uint(5);
						rnk_pls = new List<pls>();
						for(uint i=0;i<alen;i++)
						{
							pls		rnk_pls_tmp;
							rnk_pls_tmp.cid = buff.read_uint(24);
							rnk_pls_tmp.rnkv = buff.read_uint(32);
							rnk_pls_tmp.name = buff.read_str();
							rnk_pls.Add(rnk_pls_tmp);
						}
					}
				}
				//	红包 天界升仙钻石
				else if(tp == 4)
				{
					dget = buff.read_uint(1);
				}
				//	"红包 限时宝箱..."
				else if(tp == 5)
				{
					fget = (int)buff.read_uint(1);
				}
				//	目标达成活动
				else if(tp == 6)
				{
					if(buff.read_bits_available() >= 10)
					{
						// tp 6 holds up to 1023 activities. Each has a 10-bit id and up to 15
						// targets whose tid, leftcnt and selfgot are read without flags.
						alen = buff.read_uint(10);
						awdacts = new List<awdacts>();
						for(uint i=0;i<alen;i++)
						{
							awdacts		awdacts_tmp = new awdacts();
							awdacts_tmp.id = buff.read_uint(10);
							if(buff.read_bits_available() >= 4)
							{
								len = buff.read_uint(4);
								awdacts_tmp.tar = new List<tar>();
								for(uint i1=0;i1<len;i1++)
								{
									tar		tar_tmp = new tar();
									tar_tmp.tid = buff.read_uint(4);
									tar_tmp.leftcnt = buff.read_uint(15);
									tar_tmp.selfgot = buff.read_bool();
									awdacts_tmp.tar.Add(tar_tmp);
								}
							}
							awdacts.Add(awdacts_tmp);
						}
					}
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						if(buff.read_bits_available() >= 10)
						{
							alen = buff.read_uint(10);
							// In target_acts, monid, cnt and can_get_awd are each optional, so a
							// target whose flags are clear keeps the values a fresh tar starts
							// with.
							target_acts = new List<awdacts>();
							for(uint i=0;i<alen;i++)
							{
								awdacts		target_acts_tmp = new awdacts();
								target_acts_tmp.id = buff.read_uint(10);
								if(buff.read_bits_available() >= 4)
								{
									len = buff.read_uint(4);
									target_acts_tmp.tar = new List<tar>();
									for(uint i1=0;i1<len;i1++)
									{
										tar		tar_tmp1 = new tar();
										tar_tmp1.tid = buff.read_uint(4);
										if(buff.read_bits_available()>1&&buff.read_bool())
										{
											tar_tmp1.monid = buff.read_uint(16);
										}
										if(buff.read_bits_available()>1&&buff.read_bool())
										{
											tar_tmp1.cnt = buff.read_uint(10);
										}
										if(buff.read_bits_available()>1&&buff.read_bool())
										{
											tar_tmp1.can_get_awd = buff.read_bool();
										}
										target_acts_tmp.tar.Add(tar_tmp1);
									}
								}
								target_acts.Add(target_acts_tmp);
							}
						}
					}
				}
				//	目标达成活动更新
				else if(tp == 7)
				{
					// tp 7 updates one target: a 4-bit tid, a 15-bit leftcnt and selfgot.
					tid = buff.read_uint(4);
					leftcnt = buff.read_uint(15);
					selfgot = buff.read_bool();
				}
				//	仙宗活动
				else if(tp == 8)
				{
					if(buff.read_bits_available() >= 10)
					{
						// Under tp 8, each clan activity has a 10-bit id, an over flag, up to 7
						// clans (a 20-bit clid and a name) and, behind a flag, up to 15 four-bit
						// award ids.
						alen = buff.read_uint(10);
						clanracts = new List<clanracts>();
						for(uint i=0;i<alen;i++)
						{
							clanracts		clanracts_tmp = default(clanracts);
							clanracts_tmp.id = buff.read_uint(10);
							clanracts_tmp.over = buff.read_bool();
							if(buff.read_bits_available() >= 3)
							{
								len = buff.read_uint(3);
								clanracts_tmp.ranks = new List<ranks>();
								for(uint i1=0;i1<len;i1++)
								{
									ranks		ranks_tmp;
									ranks_tmp.clid = buff.read_uint(20);
									ranks_tmp.clname = buff.read_str();
									clanracts_tmp.ranks.Add(ranks_tmp);
								}
							}
							if(buff.read_bits_available()>1&&buff.read_bool())
							{
								if(buff.read_bits_available() >= 4)
								{
									len = buff.read_uint(4);
									clanracts_tmp.gotawd = new List<uint>();
									for(uint i1=0;i1<len;i1++)
									{
										clanracts_tmp.gotawd.Add(buff.read_uint(4));
									}
								}
							}
							clanracts.Add(clanracts_tmp);
						}
					}
				}
				//	"限时钻石返还活动 限时充返活动"
				else if(tp == 9)
				{
					if(buff.read_bits_available() >= 4)
					{
						// tp 9 carries only the claimed award ids: up to 15 of them, 4 bits each.
						len = buff.read_uint(4);
						gotawd = new List<uint>();
						for(uint i=0;i<len;i++)
						{
							gotawd.Add(buff.read_uint(4));
						}
					}
				}
				//	英魂限时排行活动
				else if(tp == 10)
				{
					// A new ybract is made for every tp 10 message, so self_idx and self_ybs hold
					// whatever a fresh ybract holds when their flags are clear.
					this.ybract = new ybract();
					this.ybract.expire_tm = buff.read_uint(32);
					this.ybract.act_over = buff.read_bool();
					this.ybract.gotawd = buff.read_bool();
					if(buff.read_bits_available() >= 6)
					{
						alen = buff.read_uint(6);
						this.ybract._rnkary = new List<rnkary>();
						for(uint i=0;i<alen;i++)
						{
							rnkary		_rnkary_tmp = default(rnkary);
							// Entries are read as ybs, name, cid, the same order writebyte uses.
							_rnkary_tmp.ybs = buff.read_uint(32);
							_rnkary_tmp.name = buff.read_str();
							_rnkary_tmp.cid = buff.read_uint(24);
							this.ybract._rnkary.Add(_rnkary_tmp);
						}
					}
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						this.ybract.self_idx = buff.read_uint(24);
					}
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						this.ybract.self_ybs = (int)buff.read_uint(32);
					}
				}
				//	英魂限时排行活动领取
				else if(tp == 11)
				{
					// Both tp 11 and tp 15 store their single bit in gotawd_bool.
					gotawd_bool = buff.read_bool();
				}
				//	七夕节活动
				else if(tp == 12)
				{
					this.festact = new festact();
					if(buff.read_bits_available() >= 4)
					{
						alen = buff.read_uint(4);
						// Targets are keyed by tid, so a repeated tid keeps only the last entry
						// read. The 4-bit count allows up to 15 entries, with keys 0 to 15.
						this.festact.tar = new Dictionary<uint, tar>();
						for(uint i=0;i<alen;i++)
						{
							tar		tar_tmp2 = new tar();
							tar_tmp2.tid = buff.read_uint(4);
							tar_tmp2.cnt = buff.read_uint(4);
							this.festact.tar[tar_tmp2.tid] = tar_tmp2;
						}
					}
				}
				//	"七夕活动领取,
				//	仙吧分享活动领取 1 
				//	限时套装分享活动1"
				else if(tp == 13)
				{
					// tp 13 sets only tid, so leftcnt and selfgot keep their earlier values.
					tid = buff.read_uint(4);
				}
				//	送玉活动
				else if(tp == 14)
				{
					this.csract = new csract();
					this.csract.expire_tm = buff.read_uint(32);
					this.csract.act_over = buff.read_bool();
					this.csract.gotawd = buff.read_bool();
					if(buff.read_bits_available() >= 6)
					{
						// Unlike ybract's entries, csract's add a 4-bit carr after cid, and
						// csract's self_idx is 6 bits rather than 24.
						alen = buff.read_uint(6);
						this.csract.rnkary = new List<rnkary>();
						for(uint i=0;i<alen;i++)
						{
							rnkary		rnkary_tmp;
							rnkary_tmp.ybs = buff.read_uint(32);
							rnkary_tmp.name = buff.read_str();
							rnkary_tmp.cid = buff.read_uint(24);
							rnkary_tmp.carr = buff.read_uint(4);
							this.csract.rnkary.Add(rnkary_tmp);
						}
					}
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						this.csract.self_idx = buff.read_uint(6);
					}
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						this.csract.self_ybs = buff.read_uint(32);
					}
				}
				//	仙宗活动领取
				else if(tp == 15)
				{
					gotawd_bool = buff.read_bool();
				}
				//	限时购买2，限时购买3
				else if(tp == 16)
				{
					// tp 16 holds purchase counts and then per-item maxima. Each list sits behind
					// a flag and an 8-bit count, and each entry is a 16-bit tpid and a 16-bit
					// buycnt.
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						if(buff.read_bits_available() >= 8)
						{
							alen = buff.read_uint(8);
							this.shoppingact = new List<shoppingact>();
							for(uint i=0;i<alen;i++)
							{
								shoppingact		shoppingact_tmp = new shoppingact();
								shoppingact_tmp.tpid = buff.read_uint(16);
								shoppingact_tmp.buycnt = buff.read_uint(16);
								this.shoppingact.Add(shoppingact_tmp);
							}
						}
					}
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						if(buff.read_bits_available() >= 8)
						{
							alen = buff.read_uint(8);
							this.maxply = new List<maxply>();
							for(uint i=0;i<alen;i++)
							{
								maxply		maxply_tmp = new maxply();
								maxply_tmp.tpid = buff.read_uint(16);
								maxply_tmp.buycnt = buff.read_uint(16);
								this.maxply.Add(maxply_tmp);
							}
						}
					}
				}
			}
			return this;
		}
	}
}
