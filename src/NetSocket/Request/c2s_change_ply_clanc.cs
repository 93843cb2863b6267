/*
 * Builds the request by which the leader changes a member's clan rank. It sends a 24-bit character
 * id, then the new rank in 3 bits, and readbyte reads them back in that order.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60216
    /// 会长修改玩家职位
    /// </summary>
    [MessagePortalAttribute(60216)]
    public class c2s_change_ply_clanc : Protocol_base
    { 
        public const UInt16 t_msg_type = 60216;
        public UInt32 cid;
		public UInt32 clanc;//修改后的职位
        public c2s_change_ply_clanc()
        {
	   	  msg_type_ = 60216;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            bits.write_uint(cid,24);
			// Three bits allow ranks 0 to 7. A larger value cannot come back unchanged through
			// readbyte.
			bits.write_uint(clanc,3);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The code byte is 216, the message number less 60000.
            byte[] data = System.BitConverter.GetBytes(216);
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
            cid = buff.read_uint(24);
            clanc = buff.read_uint(3);
            return this;
        } 
       
    }
}
