/*
 * Builds and parses the client request to buy an item. Four fields are packed into bits: a shop
 * npc id, an item type, a count and mktp. An optional gift target follows them. writebyte puts one
 * sub-id byte and a UInt16 header from make_rpc_pkg_header in front of the bit payload, and
 * readbyte reads the same fields back in the same order.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_buy_item
	[MessagePortalAttribute(60062)]
	public class c2s_buy_item : Protocol_base
	{
		public new const ushort t_msg_type = 60062;
		public c2s_buy_item(){
			msg_type_ = c2s_buy_item.t_msg_type;
			// -1 means "no gift". Unless a caller sets gift_cid to 0 or more, writebyte sends only
			// a false flag bit for it.
			gift_cid = -1;//参考c2s_misc_interact的cid
		}
		public uint npcid;//商店npcid,不填就是通用购买:sold_id是传1
		public uint tpid;//购买的物品类型
		public uint cnt;//购买数量
		public uint mktp;//64叠当一张卡片2(表示卡包),128 叠当一个容器1(表示礼包)###值数0:金币,1:礼券; 2:健身卡; 3 充值卡; 4 荣誉点
		public int gift_cid;
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_uint(npcid,16);
			buff.write_uint(tpid,16);
			buff.write_uint(cnt,10);
			buff.write_uint(mktp,8);
			// With a gift the payload is 16 + 16 + 10 + 8 + 1 + 24 = 75 bits. Without one it is 51
			// bits.
			if (gift_cid > -1 )
			{
			buff.write_bool(true);
			buff.write_uint((UInt32)(gift_cid),24);
			}
			else{
			buff.write_bool(false);
			}
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(62);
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
			tpid = buff.read_uint(16);
			cnt = buff.read_uint(10);
			mktp = buff.read_uint(8);
			gift_cid = buff.read_bool() ? (int)buff.read_uint(24) : -1;
			return this;
		} 
	}
	//c2s_buy_item,客户端请求购买请求
	}
}
