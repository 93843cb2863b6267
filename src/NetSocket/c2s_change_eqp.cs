/*
 * Encodes a request to put on or take off an equipment instance as one flag bit followed by the
 * 32-bit instance id. readbyte decodes the same 33 bits back in that order.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_change_eqp
	[MessagePortalAttribute(60069)]
	public class c2s_change_eqp : Protocol_base
	{
		public new const ushort t_msg_type = 60069;
		public c2s_change_eqp(){msg_type_ = c2s_change_eqp.t_msg_type;}
		/// <summary>
		/// Sent as one bit ahead of id. readbyte must read it first, or id will not line up.
		/// </summary>
		public bool @add;
		public uint id;//insid
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_bool(add);
			buff.write_uint(id,32);
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(69);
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
			add = buff.read_bool();
			id = buff.read_uint(32);
			return this;
		} 
	}
	//客户端请求穿装
	}
}
