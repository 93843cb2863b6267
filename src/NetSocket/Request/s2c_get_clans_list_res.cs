/*
 * Holds one page of the clan list for message 50220: the paging fields and expire, then up to 1023
 * clan_listC entries. readbyte and writebyte use the same order and widths, and writebyte wraps
 * the result with msg_bits.pack_rpc(220, ...).
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50220)]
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
            BitsArray ba = new BitsArray();
            ba.write_uint(begin_idx, 20);
            ba.write_uint(total_cnt, 20);
            ba.write_uint(expire, 32);
            // list must be non-null. The count takes 10 bits, so 1023 is the largest count the
            // field holds.
            ba.write_uint((uint)list.Count, 10);
            foreach (clan_listC c in list)
            {
                ba.write_uint(c.id, 20);
                ba.write_uint(c.lvl, 10);
                ba.write_uint(c.pcid, 24);
                ba.write_uint(c.depd, 16);
                ba.write_uint(c.camp, 2);
                ba.write_uint(c.plycnt, 10);
                ba.write_uint(c.combpt, 24);
                ba.write_str(c.name);
                ba.write_str(c.clname);
                ba.write_str(c.slogen);
                // direct_join is 1 bit and comes last in each entry, after the three strings.
                ba.write_uint(c.direct_join, 1);
            }
            return msg_bits.pack_rpc(220, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			begin_idx=buff.read_uint(20);
			total_cnt=buff.read_uint(20);
			expire=buff.read_uint(32);
			list=new List<clan_listC>();
			// A new list is built on every read, so entries from an earlier message are not kept.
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
				o_list.direct_join=buff.read_uint(1);
				list.Add(o_list);
			}
			return this;
		}
	}
}
