/*
 * Builds the pet feeding request. It has no fields, so the body is just the code byte 187 after
 * the packed header.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60187
    /// 喂养宠物
    /// </summary>
    [MessagePortalAttribute(60187)]
    public class c2s_feed_pet : Protocol_base
    { 
        public const UInt16 t_msg_type = 60187;
        public c2s_feed_pet()
        {
	   	  msg_type_ = 60187;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
				
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            byte[] data = System.BitConverter.GetBytes(187);
            stream.Write(data , 0 , 1);
            stream.Write(bits.byte_ary, 0, (int)bits.get_byte_size());

            data = stream.ToArray();
            // data.Length + 2 is the length given to make_rpc_pkg_header, whose result is cast to
            // UInt16.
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
