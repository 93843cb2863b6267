/*
 * Packs a merge request for stacked items: the 32-bit target instance id, the 32-bit source id and
 * a 10-bit amount. That gives 74 bits behind the sub-id byte and header.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_combine_item
	[MessagePortalAttribute(60067)]
	public class c2s_combine_item : Protocol_base
	{
		public new const ushort t_msg_type = 60067;
		public c2s_combine_item(){msg_type_ = c2s_combine_item.t_msg_type;}
		public uint idto;//合并的目标项
		public uint idfrm;//合并的类条
		public uint frmcnt;//合并的值
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			// Fields go out in declaration order: target first, then source, then amount.
			buff.write_uint(idto,32);
			buff.write_uint(idfrm,32);
			// frmcnt gets 10 bits, so amounts up to 1023 fit.
			buff.write_uint(frmcnt,10);
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(67);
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
	//客户端请求合并
	}
}
