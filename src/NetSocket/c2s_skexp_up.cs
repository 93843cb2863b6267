/*
 * Encodes a skill experience request with three optional fields: skid (12 bits), tp (4 bits) and
 * bkid (12 bits). A field above the -9999999 sentinel is written as a flag bit plus its value;
 * otherwise it is written as a lone false bit. readbyte reads the three flags in the same order.
 */
using System;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_skexp_up
	[MessagePortalAttribute(60090)]
	public class c2s_skexp_up : Protocol_base
	{
		public new const ushort t_msg_type = 60090;
		public c2s_skexp_up(){
			msg_type_ = c2s_skexp_up.t_msg_type;
			skid = -9999999;
			tp = -9999999;
			bkid = -9999999;
		}
		public int skid;
		public int tp;
		public int bkid;
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			// Example: skid 5 with tp and bkid unset gives 1 + 12 + 1 + 1 = 15 bits.
			if (skid > -9999999 )
			{
			buff.write_bool(true);
			buff.write_uint((UInt32)(skid),12);
			}
			else{
			buff.write_bool(false);
			}
			if (tp > -9999999 )
			{
			buff.write_bool(true);
			buff.write_uint((UInt32)(tp),4);
			}
			else{
			buff.write_bool(false);
			}
			if (bkid > -9999999 )
			{
			buff.write_bool(true);
			buff.write_uint((UInt32)(bkid),12);
			}
			else{
			buff.write_bool(false);
			}
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(90);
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
			// A false flag leaves that field unchanged. On a fresh instance that is the
			// constructor's -9999999.
			if (buff.read_bool())
				skid = (int)buff.read_uint(12);
			if (buff.read_bool())
				tp = (int)buff.read_uint(4);
			if (buff.read_bool())
				bkid = (int)buff.read_uint(12);
			return this;
		} 
	}
	//技能升级,客户端请求加经验paksvr1.1
	}
}
