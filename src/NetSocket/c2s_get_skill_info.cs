/*
 * Encodes a skill-info request with an optional 4-bit tp that selects what follows. tp 1 is
 * followed by a counted list of 12-bit skill ids, tp 2 by one id to activate, and tp 3 by one id
 * to deactivate. When tp stays at its -9999999 default, only a false flag bit is sent.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_get_skill_info
	[MessagePortalAttribute(60085)]
	public class c2s_get_skill_info : Protocol_base
	{
		public new const ushort t_msg_type = 60085;
		public c2s_get_skill_info(){
			msg_type_ = c2s_get_skill_info.t_msg_type;
			tp = -9999999;
		}
		public int tp;
		public List<uint> active_skil;
		public uint activ_skil_id;
		public uint deactiv_skil_id;
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			if (tp > -9999999 )
			{
			buff.write_bool(true);
			buff.write_uint((UInt32)(tp),4);
			if (tp == 1){ 
				// tp 1 reads active_skil.Count directly, so the list must be set before writebyte
				// is called. Its 4-bit count fits up to 15 ids.
				int active_skil_count=active_skil.Count;
				int __i1 = 0;
				buff.write_uint((UInt32)(active_skil_count),4);
				for(__i1=0; __i1 < active_skil_count;__i1++) 
				{
				 UInt32 active_skil_ = active_skil[__i1]; 
					buff.write_uint(active_skil_,12);
				}
			}
			else if (tp == 2){ 
				buff.write_uint(activ_skil_id,12);
			}
			else if (tp == 3){ 
				buff.write_uint(deactiv_skil_id,12);
			}
			}
			else{
			buff.write_bool(false);
			}
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(85);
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
	//客户请求获取泽法技能信息paksvr ignore
	}
}
