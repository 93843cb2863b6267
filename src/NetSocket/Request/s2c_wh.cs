/*
 * Decodes a reply about warehouse items. It reads optional refresh counters and an optional lvlact
 * block, then a 4-bit tp that selects one body, ranging from a full snapshot of the warehouse, bag
 * and temporary lists (tp 1) to single ids or an attribute change. The nested classes hold the tp
 * 1 snapshot and the per-tp results. Fields a message does not carry keep their previous values.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(50048)]
	public class s2c_wh :Protocol_base
	{
		public	const	ushort	t_msg_type = 50048;
		
		public	s2c_wh()
		{
			msg_type_ = t_msg_type;
		}
		public	uint	free_cnt;	//	免费刷新次数
		public	uint	gld_cnt;	//	金钱刷新次数
		public	uint	yb_cnt;	//	元宝刷新次数
		public	uint	yb_act_cnt;	//	元宝活动刷新次数
		public	lvlactC	lvlact;
		public	uint	main_wh;	//	默认仓库
		public	uint	tp;
		public	whC	wh;
		public	uint	tpid;
		public	new_whC	new_wh;
		public	uint	id;	//	法宝ID
		public	uint	cost_id;	//	消耗法宝ID
		public	wh_att_changeC	wh_att_change;
		public	uint	pkgspc;	//	仓库宠物数量
		public	List<uint>	cost_tpids;	//	消耗宠物id列表
		public	override byte[] writebyte()
		{
			base.writebyte();
			return ms.OutByte();
		}
		public	override Iclient_requst	readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			uint alen;
			// Each header counter is read only when its flag is set and more than one bit remains.
			// The widths differ: free_cnt is 2 bits (0 to 3), gld_cnt 6, yb_cnt 16 and yb_act_cnt
			// 6.
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				free_cnt = buff.read_uint(2);
			}
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				gld_cnt = buff.read_uint(6);
			}
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				yb_cnt = buff.read_uint(16);
			}
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				yb_act_cnt = buff.read_uint(6);
			}
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				// huntlvl (3 bits) and the two flags yb and act share one presence bit.
				this.lvlact = new lvlactC();
				this.lvlact.huntlvl = buff.read_uint(3);
				this.lvlact.yb = buff.read_bool();
				this.lvlact.act = buff.read_bool();
			}
			if(buff.read_bits_available()>1&&buff.read_bool())
			{
				// main_wh is 16 bits here but only 6 bits inside the tp 1 snapshot.
				main_wh = buff.read_uint(16);
			}
			if(buff.read_bits_available()>1&&buff.read_bool()&&buff.read_bits_available() >= 4)
			{
				// Values 0 and 10 to 15 have no branch and read nothing more.
				tp = buff.read_uint(4);
				if(tp == 1)
				{
					// Under tp 1, each of the five lists is created only when enough bits remain
					// for its count (4, 7, 6, 3 and 3 bits). A ware or pkg entry takes 16 + 16 + 5
					// + 24 = 61 bits.
					this.wh = new whC();
					if(buff.read_bits_available() >= 4)
					{
						alen = buff.read_uint(4);
						this.wh.ware = new List<wareC>();
						for(uint i=0;i<alen;i++)
						{
							wareC	wh_ware_tmp = new wareC();
							wh_ware_tmp.id = buff.read_uint(16);
							wh_ware_tmp.tpid = buff.read_uint(16);
							wh_ware_tmp.lvl = buff.read_uint(5);
							wh_ware_tmp.exp = buff.read_uint(24);
							this.wh.ware.Add(wh_ware_tmp);
						}
					}
					if(buff.read_bits_available() >= 7)
					{
						alen = buff.read_uint(7);
						this.wh.pkg = new List<pkgC>();
						for(uint i=0;i<alen;i++)
						{
							pkgC	wh_pkg_tmp = new pkgC();
							wh_pkg_tmp.id = buff.read_uint(16);
							wh_pkg_tmp.tpid = buff.read_uint(16);
							wh_pkg_tmp.lvl = buff.read_uint(5);
							wh_pkg_tmp.exp = buff.read_uint(24);
							this.wh.pkg.Add(wh_pkg_tmp);
						}
					}
					if(buff.read_bits_available() >= 6)
					{
						alen = buff.read_uint(6);
						this.wh.temp = new List<tempC>();
						for(uint i=0;i<alen;i++)
						{
							tempC	wh_temp_tmp = new tempC();
							wh_temp_tmp.tpid = buff.read_uint(16);
							this.wh.temp.Add(wh_temp_tmp);
						}
					}
					if(buff.read_bits_available() >= 3)
					{
						alen = buff.read_uint(3);
						this.wh.actlvl = new List<uint>();
						for(uint i=0;i<alen;i++)
						{
							this.wh.actlvl.Add(buff.read_uint(3));
						}
					}
					if(buff.read_bits_available() >= 3)
					{
						alen = buff.read_uint(3);
						this.wh.actlvl_yb = new List<uint>();
						for(uint i=0;i<alen;i++)
						{
							this.wh.actlvl_yb.Add(buff.read_uint(3));
						}
					}
					// The six counters after the lists are read without flags.
					this.wh.pkgspc = buff.read_uint(6);
					this.wh.free_cnt = buff.read_uint(2);
					this.wh.gld_cnt = buff.read_uint(6);
					this.wh.yb_cnt = buff.read_uint(16);
					this.wh.yb_act_cnt = buff.read_uint(6);
					this.wh.main_wh = buff.read_uint(6);
				}
				else if(tp == 2)
				{
					// tp 2 and tp 3 both carry only a 16-bit tpid, just as tp 5 and tp 6 carry
					// only a 16-bit id.
					tpid = buff.read_uint(16);
				}
				else if(tp == 3)
				{
					tpid = buff.read_uint(16);
				}
				else if(tp == 4)
				{
					this.new_wh = new new_whC();
					this.new_wh.id = buff.read_uint(16);
					this.new_wh.tpid = buff.read_uint(16);
					this.new_wh.lvl = buff.read_uint(5);
					this.new_wh.exp = buff.read_uint(24);
				}
				else if(tp == 5)
				{
					id = buff.read_uint(16);
				}
				//	替换宠
				else if(tp == 6)
				{
					id = buff.read_uint(16);
				}
				//	法宝进化 
				else if(tp == 7)
				{
					cost_id = buff.read_uint(16);
					// A fresh wh_att_changeC is made each time, so lvl stays 0 when its flag is
					// clear. exp is 24 bits.
					this.wh_att_change = new wh_att_changeC();
					this.wh_att_change.id = buff.read_uint(16);
					this.wh_att_change.exp = buff.read_uint(24);
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						this.wh_att_change.lvl = buff.read_uint(5);
					}
				}
				else if(tp == 8)
				{
					// tp 8 sets the top-level pkgspc, not wh.pkgspc.
					pkgspc = buff.read_uint(6);
				}
				//	融合宠
				else if(tp == 9)
				{
					if(buff.read_bits_available() >= 6)
					{
						// tp 9 reads up to 63 consumed 16-bit tpids, then the same attribute
						// change layout as tp 7 but without cost_id.
						alen = buff.read_uint(6);
						this.cost_tpids = new List<uint>();
						for(uint i=0;i<alen;i++)
						{
							this.cost_tpids.Add(buff.read_uint(16));
						}
					}
					this.wh_att_change = new wh_att_changeC();
					this.wh_att_change.id = buff.read_uint(16);
					this.wh_att_change.exp = buff.read_uint(24);
					if(buff.read_bits_available()>1&&buff.read_bool())
					{
						this.wh_att_change.lvl = buff.read_uint(5);
					}
				}
			}
			return this;
		}
		public	class	lvlactC
		{
			public	uint	huntlvl;	//	狩猎升级活动状态
			public	bool	yb;	//	资源找回活动进度
			public	bool	act;	//	成长基金状态
		}
		/// <summary>
		/// This is the tp 1 snapshot. Its counters share the header's names but are filled only
		/// from the tp 1 body.
		/// </summary>
		public	class	whC
		{
			public	List<wareC>	ware;	//	仓库
			public	List<pkgC>	pkg;	//	背包
			public	List<tempC>	temp;	//	临时仓
			public	List<uint>	actlvl;	//	已购买的狩猎升级活动等级
			public	List<uint>	actlvl_yb;	//	已领取的资源找回活动等级
			public	uint	pkgspc;	//	仓库宠物数量
			public	uint	free_cnt;	//	免费刷新次数
			public	uint	gld_cnt;	//	金钱刷新次数
			public	uint	yb_cnt;	//	元宝刷新次数
			public	uint	yb_act_cnt;	//	元宝活动刷新次数
			public	uint	main_wh;	//	默认仓库
		}
		/// <summary>
		/// wareC, pkgC and new_whC have the same fields and bit widths: a 16-bit id and tpid, a
		/// 5-bit lvl and a 24-bit exp.
		/// </summary>
		public	class	wareC
		{
			public	uint	id;	//	法宝ID
			public	uint	tpid;	//	类型ID
			public	uint	lvl;	//	法宝等级
			public	uint	exp;	//	法宝经验
		}
		public	class	pkgC
		{
			public	uint	id;	//	法宝ID
			public	uint	tpid;	//	类型ID
			public	uint	lvl;	//	法宝等级
			public	uint	exp;	//	法宝经验
		}
		public	class	tempC
		{
			public	uint	tpid;	//	类型ID
		}
		public	class	new_whC
		{
			public	uint	id;	//	法宝ID
			public	uint	tpid;	//	类型ID
			public	uint	lvl;	//	法宝等级
			public	uint	exp;	//	法宝经验
		}
		public	class	wh_att_changeC
		{
			public	uint	id;	//	仓库法宝Id
			public	uint	exp;	//	经验变化
			public	uint	lvl;	//	等级
		}
	}
}
