/*
 * Builds a request with no fields. The body is only the sub-id byte 59 plus the empty bit buffer,
 * wrapped in the UInt16 header, and readbyte reads nothing beyond base.readbyte.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_eqp_frg_trans
	[MessagePortalAttribute(60059)]
	public class c2s_eqp_frg_trans : Protocol_base
	{
		public new const ushort t_msg_type = 60059;
		public c2s_eqp_frg_trans(){msg_type_ = c2s_eqp_frg_trans.t_msg_type;}
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(59);
			b_stream.Write(one_byte, 0, 1);
			b_stream.Write(buff.byte_ary, 0, ( int )buff.get_byte_size());
			 byte[] proto_bytes = b_stream.ToArray();
			 // The UInt16 header goes into ms before proto_bytes, so it leads the returned bytes.
			 ms.WriteBytes((UInt16)make_rpc_pkg_header(( UInt32 )(proto_bytes.Length + 2),0));
			ms.WriteBytes(proto_bytes);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			//解包到数据
			base.readbyte(buff);
			return this;
		} 
	}
	//客户端请求战斗传承
	}
}
