/*
 * Sends a request to buy back a sold item. The shop npc id is packed into 16 bits and the item's
 * instance id into 32 bits, behind a one-byte sub-id and a UInt16 header.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_buy_sold_item
	[MessagePortalAttribute(60064)]
	public class c2s_buy_sold_item : Protocol_base
	{
		public new const ushort t_msg_type = 60064;
		public c2s_buy_sold_item(){msg_type_ = c2s_buy_sold_item.t_msg_type;}
		public uint npcid;//商店npcid
		public uint id;//购买的传id(即bagmode:instid)
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_uint(npcid,16);
			buff.write_uint(id,32);
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			// BitConverter.GetBytes on an int returns four bytes and only the first is written. On
			// a little-endian machine that byte is 64, which matches t_msg_type less 60000.
			one_byte = BitConverter.GetBytes(64);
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
	//购买回购物品
	}
}
