/*
 * Requests that part of a stack be split off, sending the 32-bit instance id followed by a 10-bit
 * split count. readbyte reads these 42 bits back in the same order.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_split_item
	[MessagePortalAttribute(60066)]
	public class c2s_split_item : Protocol_base
	{
		public new const ushort t_msg_type = 60066;
		public c2s_split_item(){msg_type_ = c2s_split_item.t_msg_type;}
		public uint id;//假设原为a,分出来的为b,两者insd会不同,b的原id要带上(后端要判断insd使用哪个)
		public uint spcnt;//分出来的数量 == cnt +  spcnt 
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_uint(id,32);
			// spcnt fits in 10 bits, so at most 1023 can be split in one request.
			buff.write_uint(spcnt,10);
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			// Sub-id byte 66 comes before the payload.
			one_byte = BitConverter.GetBytes(66);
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
			spcnt = buff.read_uint(10);
			return this;
		} 
	}
	//客户端请求分离
	}
}
