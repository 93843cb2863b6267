/*
 * Packs a gem-removal request as two 32-bit ids, equipment first and stone second. readbyte reads
 * them back in the same order.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_remove_stone
	[MessagePortalAttribute(60074)]
	public class c2s_remove_stone : Protocol_base
	{
		public new const ushort t_msg_type = 60074;
		public c2s_remove_stone(){msg_type_ = c2s_remove_stone.t_msg_type;}
		public uint eqpid;
		public uint stnid;
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			// The payload is 64 bits, eqpid then stnid. Swapping these lines without changing
			// readbyte would exchange the two ids when decoded.
			buff.write_uint(eqpid,32);
			buff.write_uint(stnid,32);
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(74);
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
			eqpid = buff.read_uint(32);
			stnid = buff.read_uint(32);
			return this;
		} 
	}
	//客户请求宝石摘除
	}
}
