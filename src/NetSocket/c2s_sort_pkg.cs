/*
 * Sends a bag-sort request holding a single 2-bit tp, and readbyte reads those 2 bits back.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_sort_pkg
	[MessagePortalAttribute(60061)]
	public class c2s_sort_pkg : Protocol_base
	{
		public new const ushort t_msg_type = 60061;
		public c2s_sort_pkg(){msg_type_ = c2s_sort_pkg.t_msg_type;}
		public uint tp;//参考type比特位定义    
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			// Only 2 bits are written, so tp carries values 0 to 3.
			buff.write_uint(tp,2);
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			// Byte 61 leads proto_bytes, and the UInt16 header from make_rpc_pkg_header is written
			// into ms before it.
			one_byte = BitConverter.GetBytes(61);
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
			tp = buff.read_uint(2);
			return this;
		} 
	}
	//客户端请求整理背包
	}
}
