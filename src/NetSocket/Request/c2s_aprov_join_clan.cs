/*
 * Builds the request by which a clan leader accepts or refuses a join request. It sends a 24-bit
 * character id, then one bit for the decision, and readbyte reads them back in that order.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60212
    /// 会长同意/拒绝 加入帮派
    /// </summary>
    [MessagePortalAttribute(60212)]
    public class c2s_aprov_join_clan : Protocol_base
    { 
        public const UInt16 t_msg_type = 60212;
        public UInt32 cid;
		public Cross.Variant approved; //true为同意
        public c2s_aprov_join_clan()
        {
	   	  msg_type_ = 60212;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            // A 24-bit field carries ids from 0 to 16777215.
            bits.write_uint(cid,24);
			bits.write_bool(approved._bool);	
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            byte[] data = System.BitConverter.GetBytes(212);
            // Writes 212, the message number less 60000, as the code byte ahead of the packed
            // bits.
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
            approved = buff.read_bool();
                        return this;
        } 
       
    }
}
