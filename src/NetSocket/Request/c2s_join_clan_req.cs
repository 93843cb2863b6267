/*
 * Builds the request to join a clan, sending the clan id in 20 bits. readbyte reads the same 20
 * bits back.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60211
    /// 请求加入帮派
    /// </summary>
    [MessagePortalAttribute(60211)]
    public class c2s_join_clan_req : Protocol_base
    { 
        public const UInt16 t_msg_type = 60211;
        public UInt32 clid;//帮派ID
        public c2s_join_clan_req()
        {
	   	  msg_type_ = 60211;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            // Clan ids travel in 20 bits, up to 1048575, which is narrower than the 24-bit
            // character ids in the other clan requests.
            bits.write_uint(clid,20);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The code byte is 211, the message number less 60000.
            byte[] data = System.BitConverter.GetBytes(211);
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
            clid = buff.read_uint(20);
                        return this;
        } 
       
    }
}
