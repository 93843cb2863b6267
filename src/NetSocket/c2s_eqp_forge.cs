/*
 * Packs one request for the equipment workshop, with a layout that depends on tp. The 32-bit
 * instance id always comes first. When tp is above 0 it is followed by tp in 5 bits and then a
 * group of fields chosen by tp; tp 0 sends the id alone. Optional numbers use sentinels set in the
 * constructor (-1, or -9999999 for double_item) to mean absent, and an absent value goes out as a
 * single false bit. readbyte reads the id, takes tp only if at least 5 bits remain, and decodes
 * the branches for tp 1, 8, 9, 11, 14, 23 and 29.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_eqp_forge
	[MessagePortalAttribute(60072)]
	public class c2s_eqp_forge : Protocol_base
	{
		public new const ushort t_msg_type = 60072;
		public c2s_eqp_forge(){
			msg_type_ = c2s_eqp_forge.t_msg_type;
			maxcnt = -1;//万分比 
			rateitem = -1;//理论上只有一次
			stn_idx = -1;
			// double_item counts as absent at -9999999, and writebyte sends it only when it is
			// greater.
			double_item = -9999999;
		}
		public uint id;//insid
		public uint tp;
		public uint tar_lvl;//备注:res_grp == 348强化等级
		public int maxcnt;//万分比 
		public bool useprt;
		public bool enhance;
		public uint grpid;//1 建造 2初始化孔位 3升级属性 4升阶品质 5匠心打磨 6工艺纯化 7协作制作 8图纸设计 9.百工草图 10.器效熔炼 11.开孔匠坊 12.修复匠坊
		public uint itmid;
		public uint targetid;
		public int rateitem;//理论上只有一次
		public int stn_idx;
		public List<msg_cost_itms> cost_itms;//变化消耗interface: msg_cost_itms  cost 条目1-4个
		public int double_item;
		public uint pos;//1:头盔 2:衣服 3:裤子 4:鞋子 5:首饰 6:饰品 7:武器 8:副武器
		public uint costtp;//:0:金币 1:礼券 2:健身卡 3:充值卡 4:荣誉值
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_uint(id,32);
			// tp 0 writes no tp field at all. readbyte detects this by having fewer than 5 bits
			// left after the id.
			if (tp > 0)
			{
				buff.write_uint(tp,5);
				// Example for tp 1 with maxcnt 500: 32 + 5 + 5 + 1 + 1 + 16 = 60 bits. With maxcnt
				// -1 the 16 bits are left out, giving 44 bits.
				if (tp == 1){ 
                    buff.write_uint(tar_lvl,5); //0 白板     1改换花样     图纸 2改变颜色
					buff.write_bool(useprt);
					if (maxcnt > -1 )
					{
					buff.write_bool(true);
					buff.write_uint((UInt32)(maxcnt),16);
					}
					else{
					buff.write_bool(false);
					}
				}
				else if (tp == 3){ 
					buff.write_bool(enhance); 
					// grpid takes 2 bits, here and in tp 4.
					buff.write_uint(grpid,2);
				}
				else if (tp == 4){ 
					buff.write_uint(grpid,2);
				}
				else if (tp == 7){ 
					buff.write_uint(itmid,32);
				}
				else if (tp == 8){ 
					buff.write_uint(targetid,32);
					if (rateitem > -1 )
					{
					buff.write_bool(true);
					buff.write_uint((UInt32)(rateitem),32);
					}
					else{
					buff.write_bool(false);
					}
					// tp 8 repeats id after targetid and the optional rateitem. readbyte
					// overwrites id with this trailing copy.
					buff.write_uint(id,32);
				}
				else if (tp == 9){ 
					if (rateitem > -1 )
					{
					buff.write_bool(true);
					buff.write_uint((UInt32)(rateitem),32);
					}
					else{
					buff.write_bool(false);
					}
				}
				else if (tp == 11){ 
					if (stn_idx > -1 )
					{
					buff.write_bool(true);
					buff.write_uint((UInt32)(stn_idx),3);
					}
					else{
					buff.write_bool(false);
					}
				}
				else if (tp == 12){ 
					if (cost_itms!= null && cost_itms.Count > 0)
					{
						buff.write_bool(true);
						int cost_itms_count=cost_itms.Count;
						int __i1 = 0;
						// The 4-bit count allows at most 15 entries. Each entry is a 32-bit id
						// followed by an 8-bit count.
						buff.write_uint((UInt32)(cost_itms_count),4);
						for(__i1=0; __i1 < cost_itms_count;__i1++) 
						{ 
							msg_cost_itms cost_itms_ = cost_itms[__i1];
							buff.write_uint(cost_itms_.id,32);
							buff.write_uint(cost_itms_.cnt,8);
						}
					}
					else{
					buff.write_bool(false);
					}
				}
				else if (tp == 14){ 
					buff.write_bool(useprt);
				}
				else if (tp == 15 || tp == 16 || tp == 17 || tp == 18 || tp == 19 || tp == 20 || tp == 21 || tp == 22){ 
				}
				else if (tp == 23){ 
					if (double_item > -9999999 )
					{
					buff.write_bool(true);
					buff.write_uint((UInt32)(double_item),32);
					}
					else{
					buff.write_bool(false);
					}
				}
				else if (tp == 24 || tp == 25 || tp == 29){ 
					// tp 24 and 25 add nothing after tp, like 15 to 22. Only tp 29 appends pos in
					// 8 bits and costtp in 4 bits.
					if (tp == 29)//技能副本帮派烹饪
					{
						buff.write_uint(pos,8);
						buff.write_uint(costtp,4);
					}
				}
			}
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(72);
			b_stream.Write(one_byte, 0, 1);
			b_stream.Write(buff.byte_ary, 0, ( int )buff.get_byte_size());
			 byte[] proto_bytes = b_stream.ToArray();
			 ms.WriteBytes((UInt16)make_rpc_pkg_header(( UInt32 )(proto_bytes.Length + 2),0));
			ms.WriteBytes(proto_bytes);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			//解包到数据
			base.readbyte(buff);
			id = buff.read_uint(32);
			// When fewer than 5 bits remain, tp becomes 0 and no branch matches, so only id is
			// set.
			tp = buff.read_bits_available() >= 5 ? buff.read_uint(5) : 0;
			if (tp == 1)
			{
				tar_lvl = buff.read_uint(5);
				useprt = buff.read_bool();
				maxcnt = buff.read_bool() ? (int)buff.read_uint(16) : -1;
			}
			else if (tp == 8)
			{
				targetid = buff.read_uint(32);
				rateitem = buff.read_bool() ? (int)buff.read_uint(32) : -1;
				id = buff.read_uint(32);
			}
			else if (tp == 9)
				rateitem = buff.read_bool() ? (int)buff.read_uint(32) : -1;
			else if (tp == 11)
				stn_idx = buff.read_bool() ? (int)buff.read_uint(3) : -1;
			else if (tp == 14)
				useprt = buff.read_bool();
			else if (tp == 23)
				double_item = buff.read_bool() ? (int)buff.read_uint(32) : -9999999;
			else if (tp == 29)
			{
				pos = buff.read_uint(8);
				costtp = buff.read_uint(4);
			}
			return this;
		} 
	}
	//客户请求匠坊
	}
}
