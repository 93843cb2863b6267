/*
 * Builds the request that adds a skill slot to a pet. It has no fields, so the body is just the
 * one-byte code 194.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60194
    /// 宠物增加技能栏
    /// </summary>
    [MessagePortalAttribute(60194)]
    public class c2s_pet_add_skslot : Protocol_base
    { 
        public const UInt16 t_msg_type = 60194;
        public c2s_pet_add_skslot()
        {
	   	  msg_type_ = 60194;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
				
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            byte[] data = System.BitConverter.GetBytes(194);
            stream.Write(data , 0 , 1);
            stream.Write(bits.byte_ary, 0, (int)bits.get_byte_size());

            data = stream.ToArray();
            // The length passed counts the body plus 2, and the packed header keeps its low 16
            // bits after the cast.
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
