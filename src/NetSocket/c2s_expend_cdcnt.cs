/*
 * Sends a request that has no fields. Its body is just the sub-id byte 84 and an empty bit buffer
 * under the UInt16 header, and readbyte decodes nothing of its own.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_expend_cdcnt
	[MessagePortalAttribute(60084)]
	public class c2s_expend_cdcnt : Protocol_base
	{
		public new const ushort t_msg_type = 60084;
		public c2s_expend_cdcnt(){msg_type_ = c2s_expend_cdcnt.t_msg_type;}
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(84);
			b_stream.Write(one_byte, 0, 1);
			b_stream.Write(buff.byte_ary, 0, ( int )buff.get_byte_size());
			 byte[] proto_bytes = b_stream.ToArray();
			 ms.WriteBytes((UInt16)make_rpc_pkg_header(( UInt32 )(proto_bytes.Length + 2),0));
			ms.WriteBytes(proto_bytes);
			// ms.OutByte() is returned only after both the header and the body have been written
			// into ms.
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			//解包到数据
			base.readbyte(buff);
			return this;
		} 
	}
	//花钱增加升级泽法scdpool.dat number
	}
}
