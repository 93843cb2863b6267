/*
 * Carries the 10-bit index of a dropped item to pick up, written after the sub-id byte. readbyte
 * reads it back from the same 10 bits.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_pick_dpitem
	[MessagePortalAttribute(60077)]
	public class c2s_pick_dpitem : Protocol_base
	{
		public new const ushort t_msg_type = 60077;
		public c2s_pick_dpitem(){msg_type_ = c2s_pick_dpitem.t_msg_type;}
		public uint id;//index idx
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			// 10 bits limit the index to 0 through 1023.
			buff.write_uint(id,10);
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			// Byte 77 is t_msg_type less 60000, as with the other requests here.
			one_byte = BitConverter.GetBytes(77);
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
			id = buff.read_uint(10);
			return this;
		} 
	}
	//客户端请求拾取DP物品
	}
}
