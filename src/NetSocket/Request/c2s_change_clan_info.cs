/*
 * Builds the request that changes a clan notice, with a body chosen by infotp. Types 1 and 2 carry
 * a string, type 3 carries one bit, and type 0 sends the type alone. readbyte branches on the same
 * values, so both sides agree on which field follows the type.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60219
    /// 修改帮派公告
    /// </summary>
    [MessagePortalAttribute(60219)]
    public class c2s_change_clan_info : Protocol_base
    { 
        public const UInt16 t_msg_type = 60219;
        public UInt32 infotp;// 公告类型 
		public string info; //[infotp1/2]
		public UInt32 direct_join;//[infotp3]
        public c2s_change_clan_info()
        {
	   	  msg_type_ = 60219;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            // infotp has 2 bits, so only the values 0 to 3 come back unchanged.
            bits.write_uint(infotp,2);
			if(infotp == 1 || infotp == 2 ) { 
					bits.write_str(info);		
			} else if(infotp == 3){ 
					// direct_join is sent in one bit, so only 0 or 1 round-trips.
					bits.write_uint(direct_join,1);		
			} 
					
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The code byte is 219, the message number less 60000.
            byte[] data = System.BitConverter.GetBytes(219);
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
            infotp = buff.read_uint(2);
            if (infotp == 1 || infotp == 2)
                info = buff.read_str();
            else if (infotp == 3)
                direct_join = buff.read_uint(1);
            return this;
        } 
       
    }
}
