/*
 * Decodes message 50226, where a 4-bit tp selects which fields follow; only those fields are set,
 * and the rest keep their earlier values. tp 1, 5, 6 and 7 each end with cid and name after
 * different leading data, and tp 1 also has optional position and ltpid groups plus msg. tp 2 and
 * 4 carry a pair of clan ids. tp 3 carries a list of clanclC entries that repeat tp 2's six
 * fields. writebyte adds nothing to the base output.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50226)]
	public class s2c_clan_msg: Protocol_base{
		public const ushort t_msg_type = 50226;
		public uint tp;

		public uint cid;
		public uint line;
		public uint mpid;
		public uint x;
		public uint y;
		public uint ltpid;
		public string name;
		public string msg;

		public 	uint tclid;
		public 	uint fclid;
		public string tclnm;
		public string fclnm;
		public string tnm;
		public string fnm;
		public 	List<clanclC> clancl;
		public 	uint atkwin;
		public 	uint callmid;
		public 	uint misid;
		public uint clana;
		/// <summary>
		/// One entry of a tp 3 list, with the same six fields that tp 2 sets on the message itself.
		/// </summary>
		public class clanclC{
			public 	uint tclid;
			public 	uint fclid;
			public string tclnm;
			public string fclnm;
			public string tnm;
			public string fnm;
		}

		public s2c_clan_msg(){
            msg_type_ = t_msg_type;
		}
		
		public override byte[] writebyte(){
            base.writebyte();
            return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			uint len = 0 ;
			uint i=0;

			tp=buff.read_uint(4);
			if(tp==1){
				cid=buff.read_uint(24);

				// The presence bit is read only when more than one bit remains. When it is true,
				// line, mpid, x and y follow together as one group.
				if(buff.read_bits_available()>1 && buff.read_bool()) {
					line=buff.read_uint(8);
					mpid=buff.read_uint(16);
					x=buff.read_uint(15);
					y=buff.read_uint(15);
				}

				if(buff.read_bits_available()>1 && buff.read_bool()) {
					ltpid=buff.read_uint(12);
				}

				name=buff.read_str();
				msg=buff.read_str();
			}
			if(tp==2){
				tclid=buff.read_uint(24);
				fclid=buff.read_uint(24);
				tclnm=buff.read_str();
				fclnm=buff.read_str();
				tnm=buff.read_str();
				fnm=buff.read_str();
			}
			if(tp==3){
				clancl=new List<clanclC>();
				// The count takes 8 bits, so up to 255 entries, and it is read without checking
				// the remaining bits, unlike the optional groups.
				len=buff.read_uint(8); 
				for(i=0; i<len; ++i){
					clanclC o_clancl=new clanclC();
					o_clancl.tclid=buff.read_uint(24);
					o_clancl.fclid=buff.read_uint(24);
					o_clancl.tclnm=buff.read_str();
					o_clancl.fclnm=buff.read_str();
					o_clancl.tnm=buff.read_str();
					o_clancl.fnm=buff.read_str();
					clancl.Add(o_clancl);
				}
			}
			if(tp==4){
				// atkwin is a single bit, so it is 0 or 1.
				atkwin=buff.read_uint(1);
				tclid=buff.read_uint(24);
				fclid=buff.read_uint(24);
			}
			if(tp==5){
				callmid=buff.read_uint(16);
				cid=buff.read_uint(24);
				name=buff.read_str();
			}
			if(tp==6){
				misid=buff.read_uint(16);
				cid=buff.read_uint(24);
				name=buff.read_str();
			}
			if(tp==7){
				clana=buff.read_uint(32);
				cid=buff.read_uint(24);
				name=buff.read_str();
			}
			return this;
		}
	}
}
