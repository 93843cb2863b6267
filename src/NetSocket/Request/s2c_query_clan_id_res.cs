/*
 * Reads message 50221, a clan id in 20 bits followed by its name. writebyte adds nothing past the
 * base output, so only the read direction carries these fields.
 */
using UnityEngine;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50221)]
	public class s2c_query_clan_id_res: Protocol_base{
		public const ushort t_msg_type = 50221;
		public uint id;
		public string name;

		public s2c_query_clan_id_res(){
            msg_type_ = t_msg_type;
		}
		
		public override byte[] writebyte(){
            base.writebyte();
            return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			id=buff.read_uint(20);
			name=buff.read_str();
			return this;
		}
	}
}
