/*
 * Carries clan details for message 50224. id, errchk and a signed res come first, and the clan
 * stats follow only when res is 1. The tech list and the three strings are present in every case.
 * writebyte follows readbyte's order and wraps the bits with msg_bits.pack_rpc(224, ...).
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50224)]
	public class s2c_query_clinfo_res: Protocol_base{
		public const ushort t_msg_type = 50224;
		public uint id;
		public uint errchk;
		public int res = -9999999;
		
		public uint lvl;
		public uint pcid;
		public uint plycnt;
		public uint depd;
		public uint camp;
		public uint supclid;
		public List<techC> tech;
		public string name;
		public string clname;
		public string board;

		public s2c_query_clinfo_res(){
            msg_type_ = t_msg_type;
		}
		
		public override byte[] writebyte(){
            base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(id, 20);
			ba.write_uint(errchk, 4);
			ba.write_int(res, 16);
			if(res==1){
				ba.write_uint(lvl, 10);
				ba.write_uint(pcid, 24);
				ba.write_uint(plycnt, 10);
				ba.write_uint(depd, 16);
				ba.write_uint(camp, 2);
				// A false presence bit, so readbyte leaves supclid unset.
				ba.write_bool(false);
			}
			// A null tech list is sent as count 0, which readbyte turns into an empty list. The
			// count takes 8 bits, so up to 255 entries.
			ba.write_uint(tech != null ? (uint)tech.Count : 0, 8);
			if(tech != null){
				foreach(techC t in tech){
					ba.write_uint(t.id, 8);
					ba.write_uint(t.lvl, 7);
				}
			}
			// Null strings are written as empty strings.
			ba.write_str(name ?? string.Empty);
			ba.write_str(clname ?? string.Empty);
			ba.write_str(board ?? string.Empty);
            return msg_bits.pack_rpc(224, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			id=buff.read_uint(20);
			errchk=buff.read_uint(4);
			res=buff.read_int(16);
			if(res==1){
				lvl=buff.read_uint(10);
				pcid=buff.read_uint(24);
				plycnt=buff.read_uint(10);
				depd=buff.read_uint(16);
				camp=buff.read_uint(2);
				if(buff.read_bits_available()>1 && buff.read_bool()) {
					supclid=buff.read_uint(20);
				}
			}
			// tech is always a new list, and it is empty when the count is 0.
			tech=new List<techC>();
			uint len_tech=buff.read_uint(8);
			for(uint tech_i=0; tech_i<len_tech; tech_i++){
				techC o_tech=new techC();
				o_tech.id=buff.read_uint(8);
				o_tech.lvl=buff.read_uint(7);
				tech.Add(o_tech);
			}
			name=buff.read_str();
			clname=buff.read_str();
			board=buff.read_str();
			return this;
		}
	}
}
