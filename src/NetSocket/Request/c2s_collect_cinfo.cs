/*
 * Builds the collection request. It writes tp with write_int in 4 bits, followed by an 8-bit
 * bookmark type only when tp is 1.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60208
    /// 收藏操作
    /// </summary>
    [MessagePortalAttribute(60208)]
    public class c2s_collect_cinfo : Protocol_base
    { 
        public const UInt16 t_msg_type = 60208;
        public int tp;
		public UInt32 bctp; //按书签类型
        public c2s_collect_cinfo()
        {
	   	  msg_type_ = 60208;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            bits.write_int(tp,4);
			// Only tp 1 carries bctp. For any other tp the body is the 4 bits of tp alone.
			if(tp == 1) { 
					bits.write_uint(bctp,8);		
			}
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // Sends 208 as the code byte, the message number less 60000.
            byte[] data = System.BitConverter.GetBytes(208);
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
                        
                        return this;
        } 
       
    }
}
