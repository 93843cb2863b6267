/*
 * Builds the request that hands clan leadership to another member, named by a 24-bit character id.
 * readbyte reads the same 24 bits back.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60218
    /// 会长禅让
    /// </summary>
    [MessagePortalAttribute(60218)]
    public class c2s_change_clan_leader : Protocol_base
    { 
        public const UInt16 t_msg_type = 60218;
        public UInt32 cid;
        public c2s_change_clan_leader()
        {
	   	  msg_type_ = 60218;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            bits.write_uint(cid,24);
			
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // Sends 218 as the code byte, the message number less 60000.
            byte[] data = System.BitConverter.GetBytes(218);
            stream.Write(data , 0 , 1);
            stream.Write(bits.byte_ary, 0, (int)bits.get_byte_size());

            data = stream.ToArray();
            // The length passed counts the body plus 2, and the packed header is cast to UInt16.
            ms.WriteBytes((UInt16)Protocol_base.make_rpc_pkg_header((uint)(data.Length + 2), 0U));
            ms.WriteBytes(data);
            return ms.OutByte();
        }
        public   override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);
            cid = buff.read_uint(24);
            return this;
        } 
       
    }
}
