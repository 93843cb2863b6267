using UnityEngine;
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute((ushort)50220)]
	public class s2c_get_clans_list_res: Protocol_base{
		public const ushort t_msg_type = 50220;
		public uint begin_idx;
		public uint total_cnt;
		public uint expire;
		public List<clan_listC> list;

		public s2c_get_clans_list_res(){
            msg_type_ = t_msg_type;
		}
		
		public override byte[] writebyte(){
            base.writebyte();
            return ms.OutByte();
		}

		/// <summary>
		/// The list header has 20-bit offset and total fields, and a 10-bit page count that allows
		/// up to 1023 entries per page.
		/// </summary>
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			begin_idx=buff.read_uint(20);
			total_cnt=buff.read_uint(20);
			expire=buff.read_uint(32);
			list=new List<clan_listC>();
			uint len_list=buff.read_uint(10);
			for(uint list_i=0; list_i<len_list; list_i++){
				clan_listC o_list=new clan_listC();
				o_list.id=buff.read_uint(20);
				o_list.lvl=buff.read_uint(10);
				o_list.pcid=buff.read_uint(24);
				o_list.depd=buff.read_uint(16);
				o_list.camp=buff.read_uint(2);
				o_list.plycnt=buff.read_uint(10);
				o_list.combpt=buff.read_uint(24);
				o_list.name=buff.read_str();
				o_list.clname=buff.read_str();
				o_list.slogen=buff.read_str();
				// direct_join is the last field of each entry, after the three strings, and is a
				// single bit (0 or 1).
				o_list.direct_join=buff.read_uint(1);
				list.Add(o_list);
			}
			return this;
		}
	}
}
