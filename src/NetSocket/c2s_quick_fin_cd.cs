/*
 * Sends a request with no payload fields: sub-id byte 83 followed by an empty bit buffer. It is
 * prefixed by a UInt16 header built from the body length plus 2.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_quick_fin_cd
	[MessagePortalAttribute(60083)]
	public class c2s_quick_fin_cd : Protocol_base
	{
		public new const ushort t_msg_type = 60083;
		public c2s_quick_fin_cd(){msg_type_ = c2s_quick_fin_cd.t_msg_type;}
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(83);
			b_stream.Write(one_byte, 0, 1);
			b_stream.Write(buff.byte_ary, 0, ( int )buff.get_byte_size());
			 byte[] proto_bytes = b_stream.ToArray();
			 ms.WriteBytes((UInt16)make_rpc_pkg_header(( UInt32 )(proto_bytes.Length + 2),0));
			ms.WriteBytes(proto_bytes);
			return ms.OutByte();
		}
		/// <summary>
		/// Nothing beyond base.readbyte is decoded, which matches the empty payload that writebyte
		/// produces.
		/// </summary>
		public override Iclient_requst readbyte(BitsArray buff)
		{
			//解包到数据
			base.readbyte(buff);
			return this;
		} 
	}
	//快捷减少时间
	}
}
