/*
 * Decodes the VIP status reply: a run of optional scalars, an award list, a vip_data block and a
 * pvip_data block, read in a fixed order with each field announced by a presence bit. writebyte
 * builds only the leading part of that stream, so a reader of its output fills the scalars, vip
 * and vip_data.expire and nothing after them. Fields absent from a message keep their previous
 * values, because readbyte assigns only what it reads.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(50046)]
	public class s2c_get_vip_res :Protocol_base
	{
		public	const	ushort	t_msg_type = 50046;
		
		public	s2c_get_vip_res()
		{
			msg_type_ = t_msg_type;
		}
		public	bool	vip_is_expire;	//	vip是否过期
		public	uint	total_cost_yb;	//	总共玉石花费
		public	uint	vip_grow_val;	//	成长值
		public	uint	tcyb;	//	已领取累计补偿
		/// <summary>
		/// -9999999 means no level has been received. writebyte sends vip only when it is above
		/// that value, in 4 bits, so levels 0 to 15 fit.
		/// </summary>
		public	int	vip = -9999999;	//	vip等级
		public	List<fbvip_awd>	fbvip_awd;	//	封神领取状态
		public	vip_data	vip_data;
		public	uint	ltpid;	//	等级礼包ID
		public	uint	lvlcnt;	//	等级礼包数量
		public	uint	pvip;	//	界面显示仙界功德等级
		public	uint	renew;	//	仙界金刚功德续费状态
		public	pvip_data	pvip_data;
		public	override byte[] writebyte()
		{
			base.writebyte();
			// The head of what readbyte reads, each behind its presence bit: expiry, total cost, growth, the
			// compensation taken and the level; no award list; the VIP's data, when given, with its end only; what
			// follows is left off.
			BitsArray ba = new BitsArray();
			ba.write_bool(true);
			ba.write_bool(vip_is_expire);
			ba.write_bool(true);
			ba.write_uint(total_cost_yb, 32);
			ba.write_bool(true);
			ba.write_uint(vip_grow_val, 32);
			ba.write_bool(true);
			ba.write_uint(tcyb, 32);
			ba.write_bool(vip > -9999999);
			if (vip > -9999999)
				ba.write_uint((uint)vip, 4);
			// This clear flag is fbvip_awd's, so no award list is sent.
			ba.write_bool(false);
			ba.write_bool(vip_data != null);
			if (vip_data != null)
			{
				// These ten clear flags stand for the nine scalar fields from trans to respawn and
				// for the lvlcnt list, so the next set flag lines up with expire in readbyte.
				for (int i = 0; i < 10; i++)
					ba.write_bool(false);
				ba.write_bool(true);
				ba.write_uint(vip_data.expire, 32);
			}
			return msg_bits.pack_rpc(46, ba);
		}
		public	override Iclient_requst	readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			uint alen;
			//	vip是否过期
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				vip_is_expire = buff.read_bool();
			}
			//	总共玉石花费
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				total_cost_yb = buff.read_uint(32);
			}
			//	成长值
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				vip_grow_val = buff.read_uint(32);
			}
			//	已领取累计补偿
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				tcyb = buff.read_uint(32);
			}
			//	vip等级
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				vip = (int)buff.read_uint(4);
			}
			//	封神领取状态
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				if(buff.read_bits_available() >= 3)
				{
					// The 3-bit count allows up to 7 entries, each a 3-bit lvl and a 3-bit
					// get_state.
					alen = buff.read_uint(3);
					this.fbvip_awd = new List<fbvip_awd>();
					for(uint i=0;i<alen;i++)
					{
						fbvip_awd		fbvip_awd_tmp = new fbvip_awd();
						fbvip_awd_tmp.lvl = buff.read_uint(3);
						fbvip_awd_tmp.get_state = buff.read_uint(3);
						this.fbvip_awd.Add(fbvip_awd_tmp);
					}
				}
			}
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				// vip_data is rebuilt whenever its flag is set, so inner fields whose flags are
				// clear take the values of a fresh vip_data.
				this.vip_data = new vip_data();
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.vip_data.trans = buff.read_uint(7);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.vip_data.ritm = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.vip_data.lot = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.vip_data.iawdcnt = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.vip_data.petracnt = buff.read_uint(4);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.vip_data.lmiscnt = buff.read_uint(3);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.vip_data.reset_attpt = buff.read_uint(3);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.vip_data.resetlvl = buff.read_uint(3);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.vip_data.respawn = buff.read_uint(4);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					if(buff.read_bits_available() >= 8)
					{
						// Here the list is created before its 8-bit count is read. Each entry
						// holds a 12-bit ltpid (0 to 4095) and a 7-bit cnt (0 to 127), both stored
						// as int.
						this.vip_data.lvlcnt = new List<level_data>();
						alen = buff.read_uint(8);
						for(uint i=0;i<alen;i++)
						{
							level_data	lvlcnt_tmp = new level_data();
							lvlcnt_tmp.ltpid = (int)buff.read_uint(12);
							lvlcnt_tmp.cnt = (int)buff.read_uint(7);
							this.vip_data.lvlcnt.Add(lvlcnt_tmp);
						}
					}
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.vip_data.expire = buff.read_uint(32);
				}
			}
			//	返还补偿
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				// ltpid and lvlcnt share one flag and use the same 12-bit and 7-bit widths as
				// vip_data's level list.
				ltpid = buff.read_uint(12);
				lvlcnt = buff.read_uint(7);
			}
			//	界面显示仙界功德
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				pvip = buff.read_uint(4);
			}
			//	仙界金刚功德续费状态
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				renew = buff.read_uint(1);
			}
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				// pvip_data holds two parallel groups, a plain one and one whose names start with
				// blue. Each group is an id list (a 4-bit count of 16-bit ids) followed by five
				// 1-bit fetch values, each behind its own flag.
				this.pvip_data = new pvip_data();
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					if(buff.read_bits_available() >= 4)
					{
						alen = buff.read_uint(4);
						this.pvip_data.lmawd_ids = new List<uint>();
						for(uint i=0;i<alen;i++)
						{
							this.pvip_data.lmawd_ids.Add(buff.read_uint(16));
						}
					}
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.pvip_data.dfetch = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.pvip_data.ydfetch = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.pvip_data.sdfetch = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.pvip_data.newfetch = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.pvip_data.specfetch = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					if(buff.read_bits_available() >= 4)
					{
						alen = buff.read_uint(4);
						this.pvip_data.bluelmawd_ids = new List<uint>();
						for(uint i=0;i<alen;i++)
						{
							this.pvip_data.bluelmawd_ids.Add(buff.read_uint(16));
						}
					}
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.pvip_data.bluedfetch = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.pvip_data.blueydfetch = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.pvip_data.bluesdfetch = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.pvip_data.bluenewfetch = buff.read_uint(1);
				}
				if(buff.read_bits_available()>1&&buff.read_bool())
				{
					this.pvip_data.bluespecfetch = buff.read_uint(1);
				}
			}
			return this;
		}
	}
}
