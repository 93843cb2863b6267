/*
 * Serializes a request with no fields of its own. After the base class's writebyte, it emits one
 * leading byte and a bit buffer that nothing is written to, behind a ushort length header.
 * readbyte consumes nothing and returns the same object.
 */
using System;

namespace NetSocket.Request{
    #pragma warning disable 0414
    #pragma warning disable 612
	[MessagePortalAttribute(Msg_id.ID_c2s_change_map)]
		public class c2s_change_map:Protocol_base
		{
			public new const ushort t_msg_type=Msg_id.ID_c2s_change_map;
			public c2s_change_map()
			{
				msg_type_=Msg_id.ID_c2s_change_map;
			}
			public override byte[] writebyte()//获取字节流
			{
				base.writebyte();
				BitsArray tmp_bit_acs=new BitsArray();
				System.IO.MemoryStream message_stream=new System.IO.MemoryStream();
				byte[] byte_buffer=BitConverter.GetBytes(11);
				message_stream.Write(byte_buffer,0,1);
				message_stream.Write(tmp_bit_acs.byte_ary,0,(int)tmp_bit_acs.get_byte_size());
				byte_buffer = message_stream.ToArray();
				// The length passed is the body length plus 2, which equals the two bytes of the
				// ushort header written just before the body.
				ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((uint)byte_buffer.Length+2,0));
				ms.WriteBytes(byte_buffer);
				return ms.OutByte();
			}
			public override Iclient_requst readbyte(BitsArray buff) { return this; }
		};
}
