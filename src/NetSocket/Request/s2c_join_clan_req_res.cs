/*
 * Answers a join request as message 50225, with a signed 16-bit res and a 20-bit clid written and
 * read in that order. res keeps -9999999 until it is read, a value outside the 16-bit range of
 * -32768 to 32767.
 */
using UnityEngine;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50225)]
	public class s2c_join_clan_req_res: Protocol_base{
		public const ushort t_msg_type = 50225;
		public int res = -9999999;
		
		public uint clid;

		public s2c_join_clan_req_res(){
            msg_type_ = t_msg_type;
		}
		
		public override byte[] writebyte(){
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_int(res, 16);
            ba.write_uint(clid, 20);
            return msg_bits.pack_rpc(225, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			res=buff.read_int(16);
			clid=buff.read_uint(20);
			return this;
		}
	}
}
