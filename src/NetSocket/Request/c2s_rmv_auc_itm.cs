/*
 * Builds the request that takes an item off auction. It sends a 4-bit auction type, then a 32-bit
 * item id, and readbyte reads them back in that order.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60201
    /// 移除拍卖品
    /// </summary>
    [MessagePortalAttribute(60201)]
    public class c2s_rmv_auc_itm : Protocol_base
    { 
        public const UInt16 t_msg_type = 60201;
        public UInt32 auctp;//拍卖类型
		public UInt32 itmid;//物品ID
        public c2s_rmv_auc_itm()
        {
	   	  msg_type_ = 60201;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            // The auction type has 4 bits, values 0 to 15, the same width the listing request
            // uses.
            bits.write_uint(auctp,4);
			bits.write_uint(itmid,32);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The code byte is 201, the message number less 60000.
            byte[] data = System.BitConverter.GetBytes(201);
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
            auctp = buff.read_uint(4);
            itmid = buff.read_uint(32);
            return this;
        } 
       
    }
}
