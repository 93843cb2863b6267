/*
 * Builds the auction-operation request, whose body depends on tp. A positive tp is sent in 2 bits.
 * tp 2 adds the auction type and a 24-bit version. tp 3 adds the auction type, the item id and two
 * optional buy-now prices. Any other positive tp is sent alone. A tp of 0 writes no bits and logs
 * a trace line instead.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60205
    /// 拍卖系统操作
    /// </summary>
    [MessagePortalAttribute(60205)]
    public class c2s_auction_do : Protocol_base
    { 
        public const UInt16 t_msg_type = 60205;
        public UInt32 tp;//操作类型 
		public UInt32 auctp;//拍卖类型
		public UInt32 ver;//拍卖版本
		public UInt32 itmid;//物品ID
		public int yb_bid = -9999999;//设置一口价 元宝
		public int gld_bid = -9999999; //设置一口价 金币
        public c2s_auction_do()
        {
	   	  msg_type_ = 60205;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            if(tp > 0) 
			{  
				bits.write_uint(tp,2); 
			if(tp == 2) 
			{  
				bits.write_uint(auctp,4);
			bits.write_uint(ver,24); 
			} else if(tp == 3){ 
					bits.write_uint(auctp,4);
			bits.write_uint(itmid,32);
			// -9999999 means no price. The presence bit tells the reader whether the 20-bit value
			// follows.
			if(yb_bid > -9999999) { 
					bits.write_bool(true); 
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
			} 
			} 
			else
			{
				// After this trace the packet is still built and returned, with an empty body.
				DebugTrace.add(2U,"c2s subtp err cmd[" + 205 + "] tp["+tp+"]");
			}
						
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The code byte is 205, the message number less 60000.
            byte[] data = System.BitConverter.GetBytes(205);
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
                        
                        return this;
        } 
       
    }
}
