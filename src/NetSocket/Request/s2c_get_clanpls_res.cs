/*
 * Holds one page of clan members for message 50223. begin_idx, total_cnt and ol_cnt describe the
 * page, and pls lists its members. readbyte and writebyte use the same field order and widths, and
 * writebyte wraps the bits with msg_bits.pack_rpc(223, ...).
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50223)]
	public class s2c_get_clanpls_res: Protocol_base{
		public const ushort t_msg_type = 50223;
		public uint begin_idx;
		public uint total_cnt;
		public uint ol_cnt;
		public List<clan_plysC> pls;

		public s2c_get_clanpls_res(){
            msg_type_ = t_msg_type;
		}
		
		public override byte[] writebyte(){
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_uint(begin_idx, 20);
            ba.write_uint(total_cnt, 20);
            ba.write_uint(ol_cnt, 16);
            // pls must be non-null. Its count takes 8 bits, so at most 255 members per page.
            ba.write_uint((uint)pls.Count, 8);
            foreach (clan_plysC p in pls)
            {
                ba.write_uint(p.cid, 24);
                ba.write_uint(p.clanc, 3);
                ba.write_uint(p.carr, 4);
                ba.write_uint(p.carrlvl, 5);
                ba.write_uint(p.lvl, 10);
                ba.write_uint(p.clana, 32);
                ba.write_uint(p.clanayb, 32);
                ba.write_uint(p.clanagld, 32);
                // lastlogoff is sent behind a presence bit only when it is above zero. A zero
                // value is not sent and reads back as the uint default 0, so both sides agree.
                ba.write_bool(p.lastlogoff > 0);
                if (p.lastlogoff > 0)
                    ba.write_uint(p.lastlogoff, 32);
                ba.write_str(p.name);
            }
            return msg_bits.pack_rpc(223, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			begin_idx=buff.read_uint(20);
			total_cnt=buff.read_uint(20);
			ol_cnt=buff.read_uint(16);
			pls=new List<clan_plysC>();
			uint len_pls=buff.read_uint(8);
			for(uint pls_i=0; pls_i<len_pls; pls_i++){
				clan_plysC o_pls=new clan_plysC();
				o_pls.cid=buff.read_uint(24);
				o_pls.clanc=buff.read_uint(3);
				o_pls.carr=buff.read_uint(4);
				o_pls.carrlvl=buff.read_uint(5);
				o_pls.lvl=buff.read_uint(10);
				o_pls.clana=buff.read_uint(32);
				o_pls.clanayb=buff.read_uint(32);
				o_pls.clanagld=buff.read_uint(32);
				// The presence bit is read only when more than one bit remains; without it,
				// lastlogoff stays 0.
				if(buff.read_bits_available()>1 && buff.read_bool()) {
					o_pls.lastlogoff=buff.read_uint(32);
				}
				o_pls.name=buff.read_str();
				pls.Add(o_pls);
			}
			return this;
		}
	}
}
