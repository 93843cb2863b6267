/*
 * Sends a request that carries no fields. writebyte emits sub-id byte 79 and an empty bit buffer
 * under the UInt16 header, and readbyte only calls base.readbyte.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_get_meri_info
	[MessagePortalAttribute(60079)]
	public class c2s_get_meri_info : Protocol_base
	{
		public new const ushort t_msg_type = 60079;
		public c2s_get_meri_info(){msg_type_ = c2s_get_meri_info.t_msg_type;}
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			// BitConverter.GetBytes(int) returns four bytes. Writing only the first gives 79 on
			// little-endian hardware.
			one_byte = BitConverter.GetBytes(79);
			b_stream.Write(one_byte, 0, 1);
			b_stream.Write(buff.byte_ary, 0, ( int )buff.get_byte_size());
			 byte[] proto_bytes = b_stream.ToArray();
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
	//c2s_get_meri_info,客户端请求拉取功勋信息
	}
}
