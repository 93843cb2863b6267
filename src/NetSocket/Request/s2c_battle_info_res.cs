/*
 * Message 50231 with no fields of its own: readbyte passes the buffer to the base and returns
 * itself, and writebyte returns ms.OutByte() after the base call.
 */
using UnityEngine;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50231)]
	public class s2c_battle_info_res: Protocol_base{
		public const ushort t_msg_type = 50231;

		public s2c_battle_info_res(){
            msg_type_ = t_msg_type;
		}
		
		public override byte[] writebyte(){
            base.writebyte();
            return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}
}
