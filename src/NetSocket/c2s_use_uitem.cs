/*
 * Encodes a use-item request in this order: a 32-bit item id, then idx (4 bits) and batch (8
 * bits), each optional behind a flag bit. Last comes bslvl in 4 bits behind a true bit, sent only
 * when it is above 0. idx and batch use -9999999 as their absent value.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_use_uitem
	[MessagePortalAttribute(60068)]
	public class c2s_use_uitem : Protocol_base
	{
		public new const ushort t_msg_type = 60068;
		public c2s_use_uitem(){
			msg_type_ = c2s_use_uitem.t_msg_type;
			idx = -9999999;
			batch = -9999999;
		}
		public uint id;//itmid or insid
        public int idx;//物品类型的index(六术阶段历练):除送花业务不走请求协议:2:好友赠花,
		public int batch;
		public uint bslvl;//强化等级
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_uint(id,32);
            // idx fits 4 bits (0 to 15) and batch fits 8 bits (0 to 255).
            if (idx > -9999999)
			{
				buff.write_bool(true);
				buff.write_uint((UInt32)(idx),4);
			}
            else{
			buff.write_bool(false);
			}

			if (batch > -9999999)
			{
				buff.write_bool(true);
				buff.write_uint((UInt32)(batch),8);
			}
            else{
			buff.write_bool(false);
			}
            // Example: idx 2, batch unset and bslvl 3 give 32 + 1 + 4 + 1 + 1 + 4 = 43 bits. With
            // bslvl 0 the payload stops at 38 bits.
            if (bslvl > 0)
			{
				buff.write_bool(true);
				buff.write_uint(bslvl,4);
			}
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(68);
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
			if (buff.read_bool())
				idx = (int)buff.read_uint(4);
			if (buff.read_bool())
				batch = (int)buff.read_uint(8);
			// bslvl goes without a false bit when it is 0, so its bit is only read when one is left.
			if (buff.read_bits_available() > 1 && buff.read_bool())
				bslvl = buff.read_uint(4);
			return this;
		} 
	}
	//客户端请求使用道具
	}
}
