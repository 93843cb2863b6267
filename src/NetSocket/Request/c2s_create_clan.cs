/*
 * Builds the clan creation request. It sends the 16-bit tpid of the item consumed, then the clan
 * name and notice as strings, and readbyte reads them back in exactly that order.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60210
    /// 创建帮派
    /// </summary>
    [MessagePortalAttribute(60210)]
    public class c2s_create_clan : Protocol_base
    { 
        public const UInt16 t_msg_type = 60210;
        public UInt32 itmtpid; //创建帮派要消耗的道具tpid
		public string name;//帮派名称
		public string info;//帮派公告
        public c2s_create_clan()
        {
	   	  msg_type_ = 60210;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            // 16 bits hold tpids from 0 to 65535.
            bits.write_uint(itmtpid,16);
			// name must be written before info, because readbyte takes the first string as the
			// name.
			bits.write_str(name);
			bits.write_str(info);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            byte[] data = System.BitConverter.GetBytes(210);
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
            itmtpid = buff.read_uint(16);
            name = buff.read_str();
            info = buff.read_str();
                        return this;
        } 
       
    }
}
