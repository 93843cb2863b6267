/*
 * Sends an equipment edit request carrying an 8-bit edit type and the 32-bit equipment instance
 * id, 40 bits in all.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_eqp_modify
	[MessagePortalAttribute(60076)]
	public class c2s_eqp_modify : Protocol_base
	{
		public new const ushort t_msg_type = 60076;
		public c2s_eqp_modify(){msg_type_ = c2s_eqp_modify.t_msg_type;}
		public uint eqpid;//insid
		public uint tp;//define pkg_edit_eqp_type
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			// tp goes out before eqpid, even though eqpid is declared first. Anything decoding
			// this must read the 8-bit type first.
			buff.write_uint(tp,8);
			buff.write_uint(eqpid,32);
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			// Sub-id byte 76 leads proto_bytes, ahead of the two packed fields.
			one_byte = BitConverter.GetBytes(76);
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
	//客户端请求装备 编辑
	}
}
