/*
 * Sends an equipment refine/decompose request holding a 32-bit equipment id and an optional
 * restore bit.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_eqp_decomp
	[MessagePortalAttribute(60075)]
	public class c2s_eqp_decomp : Protocol_base
	{
		public new const ushort t_msg_type = 60075;
		public c2s_eqp_decomp(){msg_type_ = c2s_eqp_decomp.t_msg_type;}
		public uint eqpid;
		/// <summary>
		/// restore_flag decides whether restore is sent at all. When it is false, only a false
		/// marker bit follows eqpid. When it is true, a true bit and then restore follow, 34 bits
		/// in total.
		/// </summary>
		public bool restore_flag;
		public bool restore;
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_uint(eqpid,32);
			if (restore_flag )
			{
			buff.write_bool(true);
			buff.write_bool(restore);
			}
			else{
			buff.write_bool(false);
			}
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			// Sub-id byte 75, which is t_msg_type less 60000.
			one_byte = BitConverter.GetBytes(75);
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
	//客户请求精研 分解
	}
}
