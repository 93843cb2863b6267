/*
 * Builds a sell request from a 16-bit shop npc id and a 32-bit item instance id, 48 bits behind
 * the sub-id byte. readbyte decodes the same two fields.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_sell_item
	[MessagePortalAttribute(60063)]
	public class c2s_sell_item : Protocol_base
	{
		public new const ushort t_msg_type = 60063;
		public c2s_sell_item(){msg_type_ = c2s_sell_item.t_msg_type;}
		public uint npcid;//商店npcid
		public uint id;//出售传id(即bagmode:instid)
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			// npcid is limited to 16 bits, so values run from 0 to 65535.
			buff.write_uint(npcid,16);
			buff.write_uint(id,32);
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			// Sub-id 63 sits between the buy request's 62 and the buy-back request's 64.
			one_byte = BitConverter.GetBytes(63);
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
			npcid = buff.read_uint(16);
			id = buff.read_uint(32);
			return this;
		} 
	}
	//客户端请求出售
	}
}
