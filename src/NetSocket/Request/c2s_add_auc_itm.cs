/*
 * Builds the request that lists an item for auction. writebyte packs the fields into a bit buffer,
 * puts a one-byte message code in front and frames the result with a packed header. readbyte reads
 * the same bits back in the same order. Each of the four prices keeps -9999999 to mean not set,
 * and a presence bit before it tells the reader whether a value follows.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60200
    /// 增加物品到拍卖列表
    /// </summary>
    [MessagePortalAttribute(60200)]
    public class c2s_add_auc_itm : Protocol_base
    { 
        public const UInt16 t_msg_type = 60200;
        public UInt32 auctp;//拍卖类型
		public UInt32 itmid;//物品ID或物品Tpid
		/// <summary>
		/// Any value above -9999999 counts as set and is sent after a true bit. The default sends
		/// only a false bit.
		/// </summary>
		public int gld = -9999999;//出价金币
		public int yb = -9999999;//出价元宝
		public int yb_bid = -9999999;//设置一口价 金额
		public int gld_bid = -9999999; //设置一口价 物品金币
		public bool readd;//是否重复上架
        public c2s_add_auc_itm()
        {
	   	  msg_type_ = 60200;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            bits.write_uint(auctp,4);
			bits.write_uint(itmid,32);
			if(gld > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)gld,32);		
			} 
			else {
					bits.write_bool(false);
			}
			if(yb > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)yb,32);		
			} 
			else {
					bits.write_bool(false);
			}
			if(yb_bid > -9999999) { 
					bits.write_bool(true); 
					// The buy-now price in diamonds goes out in 20 bits, so readbyte can return at
					// most 1048575. The gold one below uses 24 bits, up to 16777215.
					bits.write_uint((uint)yb_bid,20);		
			} 
			else {
					bits.write_bool(false);
			}
			if(gld_bid > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)gld_bid,24);		
			} 
			else {
					bits.write_bool(false);
			}
			bits.write_bool(readd);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            byte[] data = System.BitConverter.GetBytes(200);
            // Only the first of BitConverter's four bytes is kept. On a little-endian machine that
            // byte is 200, the message number less 60000.
            stream.Write(data , 0 , 1);
            stream.Write(bits.byte_ary, 0, (int)bits.get_byte_size());

            data = stream.ToArray();
            // The length passed counts the body plus 2. The header value is cast to UInt16, which
            // keeps its low 16 bits.
            ms.WriteBytes((UInt16)Protocol_base.make_rpc_pkg_header((uint)(data.Length + 2), 0U));
            ms.WriteBytes(data);
            return ms.OutByte();
        }
        public   override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);
            auctp = buff.read_uint(4);
            itmid = buff.read_uint(32);
            if (buff.read_bool())
                gld = (int)buff.read_uint(32);
            if (buff.read_bool())
                yb = (int)buff.read_uint(32);
            if (buff.read_bool())
                yb_bid = (int)buff.read_uint(20);
            if (buff.read_bool())
                gld_bid = (int)buff.read_uint(24);
            readd = buff.read_bool();
            return this;
        } 
       
    }
}
