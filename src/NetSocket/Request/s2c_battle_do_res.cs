/*
 * Message 50230 with no fields of its own: readbyte passes the buffer to the base and returns
 * itself, and writebyte returns ms.OutByte() after the base call.
 */
using UnityEngine;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50230)]
	public class s2c_battle_do_res: Protocol_base{
		public const ushort t_msg_type = 50230;

		public s2c_battle_do_res(){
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
