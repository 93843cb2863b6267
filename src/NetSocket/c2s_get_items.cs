/*
 * Requests a page of buy-back entries with a 2-bit sold selector and an optional range given by a
 * 10-bit begin index and a 10-bit end index. The range is sent only when begin_idx is 0 or more,
 * behind a true flag bit. readbyte reads that flag and fills both indexes only when it is set.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_get_items
	[MessagePortalAttribute(60065)]
	public class c2s_get_items : Protocol_base
	{
		public new const ushort t_msg_type = 60065;
		public c2s_get_items(){
			msg_type_ = c2s_get_items.t_msg_type;
			begin_idx = -1;//start from 0
		}
		public uint sold;//1,2,4....
		public int begin_idx;//start from 0
		public uint end_idx;//exclusive end
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_uint(sold,2);
			if (begin_idx > -1 )
			{
			buff.write_bool(true);
			// Both indexes use 10 bits, so each runs from 0 to 1023. For entries 0 to 20 the
			// payload is 2 + 1 + 10 + 10 = 23 bits.
			buff.write_uint((UInt32)(begin_idx),10);
			buff.write_uint(end_idx,10);
			}
			else{
			buff.write_bool(false);
			}
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(65);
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
			sold = buff.read_uint(2);
			if (buff.read_bool())
			{
			begin_idx = (int)buff.read_uint(10);
			end_idx = buff.read_uint(10);
			}
			return this;
		} 
	}
	//拉取回购信息
	}
}
