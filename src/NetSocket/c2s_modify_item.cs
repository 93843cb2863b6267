/*
 * Sends a request to change an item: the 32-bit instance id, a 32-bit source id, and an optional
 * 8-bit expire value guarded by a flag bit.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_modify_item
	[MessagePortalAttribute(60070)]
	public class c2s_modify_item : Protocol_base
	{
		public new const ushort t_msg_type = 60070;
		public c2s_modify_item(){
			msg_type_ = c2s_modify_item.t_msg_type;
			expire = -1;//0: discard 1:use      invoke : 使用译音卡equip 进匠坊
		}
		public uint id;//insid
		public uint req_id;//来源id比如装备匠坊
		public int expire;//0: 抛弃 1:使用     调用方式: 装备匠坊调用该逻辑使用译音卡equip  参数:insid + 来源id(装备匠坊)
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_uint(id,32);
			buff.write_uint(req_id,32);
			// expire at its -1 default sends only a false bit, for 65 bits in total. A value of 0
			// or 1 adds a true bit and 8 bits, for 73 in all.
			if (expire > -1 )
			{
			buff.write_bool(true);
			buff.write_uint((UInt32)(expire),8);
			}
			else{
			buff.write_bool(false);
			}
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			// Sub-id byte 70 comes before the payload.
			one_byte = BitConverter.GetBytes(70);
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
	//修改物品属性值
	}
}
