/*
 * Carries the instance id of an item to delete as a 32-bit payload. writebyte frames it with the
 * sub-id byte and header, and readbyte reads those 32 bits back into id.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_delete_item
	[MessagePortalAttribute(60071)]
	public class c2s_delete_item : Protocol_base
	{
		public new const ushort t_msg_type = 60071;
		public c2s_delete_item(){msg_type_ = c2s_delete_item.t_msg_type;}
		public uint id;//insid
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_uint(id,32);
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			// Byte 71 is t_msg_type less 60000 and comes before the bit payload inside
			// proto_bytes.
			one_byte = BitConverter.GetBytes(71);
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
			id = buff.read_uint(32);
			return this;
		} 
	}
	//删除物品
	}
}
