/*
 * Builds the clan donation request with optional gold, optional diamonds and an optional item
 * list. Each part sits behind a presence bit so the reader knows what follows. readbyte restores
 * the parts in the same order and creates a new list only when the item flag is set.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60214
    /// 捐献帮贡/钻石/物品
    /// </summary>
    [MessagePortalAttribute(60214)]
    public class c2s_clan_donate : Protocol_base
    { 
        public const UInt16 t_msg_type = 60214;
        public int gld = -9999999; //捐献的金币
		public int yb = -9999999;//捐献的钻石
		public List<itmsC> itms; //道具
        public c2s_clan_donate()
        {
	   	  msg_type_ = 60214;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
			
			// -9999999 means no gold. Any larger value is sent as 32 bits after a true bit.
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
			// A null list sends only a false bit. An empty list sends a true bit and a zero count.
			if(itms != null){ 
					bits.write_bool(true);
					int count = itms.Count;
					int i = 0;
					// The count has 3 bits, so readbyte sees at most 7 entries. For example, 3
					// items take 1 + 3 + 3 × 44 = 136 bits.
					bits.write_uint((uint)count,3);
					for(i=0;i<count;++i){
						var item= itms[i];
						// Each entry is a 32-bit tpid followed by a 12-bit count, so counts above
						// 4095 do not survive the trip.
						bits.write_uint( item.tpid,32);bits.write_uint( item.cnt,12);
					}
			}else { 
					bits.write_bool(false); 
			} 
						
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            byte[] data = System.BitConverter.GetBytes(214);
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
            if (buff.read_bool())
                gld = (int)buff.read_uint(32);
            if (buff.read_bool())
                yb = (int)buff.read_uint(32);
            if (buff.read_bool())
            {
                itms = new List<itmsC>();
                for (uint n = buff.read_uint(3); n > 0; n--)
                    itms.Add(new itmsC { tpid = buff.read_uint(32), cnt = buff.read_uint(12) });
            }
            return this;
        } 
       
    }
}
