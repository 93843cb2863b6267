/*
 * Reads message 50228 as a check_lvl subclass. After the base read, it takes a 4-bit tp when at
 * least 4 bits remain, and only for tp 1 it fills the inherited level fields and etm. writebyte
 * adds nothing of its own.
 */
using UnityEngine;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50228)]
	public class s2c_bs_battlelvl_res: check_lvl{
		public const ushort t_msg_type = 50228;
		public uint tp;
		public uint etm;

		public s2c_bs_battlelvl_res(){
            msg_type_ = t_msg_type;
		}
		
		public override byte[] writebyte(){
            base.writebyte();
            return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// With fewer than 4 bits left, tp and every later field keep their earlier values.
			if(buff.read_bits_available()>=4) {
				tp=buff.read_uint(4);

				if(tp==1){
					llid=(int)buff.read_uint(14);
					ltpid=buff.read_uint(12);
					lmtp=buff.read_uint(4);
					is_first=buff.read_bool();
					etm=buff.read_uint(32);
				}

				if(tp==2){}
			}
			return this;
		}
	}
}
