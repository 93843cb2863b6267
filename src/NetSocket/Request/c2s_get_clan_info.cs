/*
 * Builds the clan list and info query. It sends a 4-bit query type, then a presence bit, with a
 * 32-bit tm after that bit only when tp is 3. readbyte reads tm whenever the bit is set.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60221
    /// 获取帮派列表及信息
    /// </summary>
    [MessagePortalAttribute(60221)]
    public class c2s_get_clan_info : Protocol_base
    { 
        public const UInt16 t_msg_type = 60221;
        public UInt32 tp; //查询类型
		public int tm = -9999999;
        public c2s_get_clan_info()
        {
	   	  msg_type_ = 60221;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            bits.write_uint(tp,4);
			// The flag depends on tp alone: tp 3 always sends tm, and other types never do.
			if(tp == 3) { 
					bits.write_bool(true); 
					bits.write_uint((uint)tm,32);		
			} 
			else {
					bits.write_bool(false);
			}
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The code byte is 221, the message number less 60000.
            byte[] data = System.BitConverter.GetBytes(221);
            stream.Write(data , 0 , 1);
            stream.Write(bits.byte_ary, 0, (int)bits.get_byte_size());

            data = stream.ToArray();
            ms.WriteBytes((UInt16)Protocol_base.make_rpc_pkg_header((uint)(data.Length + 2), 0U));
            ms.WriteBytes(data);
            return ms.OutByte();
        }
        public   override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);
            tp = buff.read_uint(4);
            if (buff.read_bool())
                tm = (int)buff.read_uint(32);
                        return this;
        } 
       
    }
}
