/*
 * Builds the filtered auction-list query. get_ply_auc_list holds the filter fields with their
 * not-set defaults. c2s_get_ply_auc_list adds the message number and the bit encoding: the auction
 * type, then fourteen optional filters, each a presence bit followed by a fixed-width value when
 * set. readbyte walks the same fourteen flags in the same order, so adding or moving a filter
 * means changing both methods together.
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
    /// 60203
    /// 根据过滤条件获取拍卖列表
    /// </summary>
    public class get_ply_auc_list : Protocol_base
    { 
        public UInt32 auctp;//拍卖类型
        public int cid = -9999999; //玩家ID
        public int row = -9999999; //服务器ID
        public List<UInt32> tpids; //道具TPID
        public int carr = -9999999; //新职业
        public int up_max = -9999999;//投标金币/钻石
        public int cate = -9999999; //物品类型
        public int cate_att = -9999999;//物品属性
        public int cnt = -9999999;//基数
        /// <summary>
        /// Null means no ordering filter. Otherwise only its bool is sent.
        /// </summary>
        public Cross.Variant up_odr;//升序排列,true 升序，false,降序
        public Cross.Variant up_total; //投标的总数
        public int lvl = -9999999; //装备/物品 等级
        public int lvl_min = -9999999;//最低等级
        public int lvl_max = -9999999; //最高等级
        public int qual = -9999999;
        public get_ply_auc_list()
        {
        } 
       
    }

    /// <summary>
    /// Adds the message number and the encoding to the inherited filter fields.
    /// </summary>
    [MessagePortalAttribute(60203)]
    public class c2s_get_ply_auc_list : get_ply_auc_list
    { 
        public const UInt16 t_msg_type = 60203;
        
        public c2s_get_ply_auc_list()
        {
	   	  msg_type_ = 60203;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            bits.write_uint(auctp,4);
			if(cid > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)cid,24);		
			} 
			else {
					bits.write_bool(false);
			}
			if(row > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)row,32);		
			} 
			else {
					bits.write_bool(false);
			}
			// A null list and an empty list both send just a false bit, so an empty list comes
			// back from readbyte as null.
			if(tpids != null && tpids.Count > 0){ 
					bits.write_bool(true); 
					var count = tpids.Count; 
					// The count takes 32 bits, but readbyte takes each tpid from 16 bits, so only
					// tpids up to 65535 round-trip.
					bits.write_uint((uint)count,32); 
					for(int i = 0;i < count;i++) { 
								bits.write_uint(tpids[i],16); 
					}	
			} 
			else {
					bits.write_bool(false);
			}
			if(carr > -9999999) { 
					bits.write_bool(true); 
					// Three bits leave room for values 0 to 7 only.
					bits.write_uint((uint)carr,3);		
			} 
			else {
					bits.write_bool(false);
			}
			if(up_max > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)up_max,10);		
			} 
			else {
					bits.write_bool(false);
			}
			if(cate > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)cate,16);		
			} 
			else {
					bits.write_bool(false);
			}
			if(cate_att > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)cate_att,32);		
			} 
			else {
					bits.write_bool(false);
			}
			if(cnt > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)cnt,10);		
			} 
			else {
					bits.write_bool(false);
			}
			// up_odr and up_total need two bits when set: the presence bit, then the value.
			if(up_odr != null){ 
					bits.write_bool(true); 
					bits.write_bool(up_odr._bool);	
			} 
			else {
					bits.write_bool(false);
			}
			if(up_total != null){ 
					bits.write_bool(true); 
					bits.write_bool(up_total._bool);	
			} 
			else {
					bits.write_bool(false);
			}
			if(lvl > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)lvl,10);		
			} 
			else {
					bits.write_bool(false);
			}
			if(lvl_min > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)lvl_min,10);		
			} 
			else {
					bits.write_bool(false);
			}
			if(lvl_max > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)lvl_max,10);		
			} 
			else {
					bits.write_bool(false);
			}
			if(qual > -9999999) { 
					bits.write_bool(true); 
					bits.write_uint((uint)qual,4);		
			} 
			else {
					bits.write_bool(false);
			}
            // For example, with only auctp 1 and lvl 50 set, the body is 4 bits of auctp, 14 flags
            // and 10 bits of lvl, 28 bits in all.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // Sends 203 as the code byte, the message number less 60000.
            byte[] data = System.BitConverter.GetBytes(203);
            stream.Write(data , 0 , 1);
            stream.Write(bits.byte_ary, 0, (int)bits.get_byte_size());

            data = stream.ToArray();
            ms.WriteBytes((UInt16)Protocol_base.make_rpc_pkg_header((uint)(data.Length + 2), 0U));
            ms.WriteBytes(data);
            return ms.OutByte();
        }
        // The server stand-in's read: every filter, each after its presence flag, in writebyte's order.
        public   override Iclient_requst readbyte(BitsArray buff)
        {
            base.readbyte(buff);
            auctp = buff.read_uint(4);
            if (buff.read_bool())
                cid = (int)buff.read_uint(24);
            if (buff.read_bool())
                row = (int)buff.read_uint(32);
            if (buff.read_bool())
            {
                tpids = new List<UInt32>();
                // The loop runs count times. A count of 0 never arrives from writebyte, because an
                // empty list sends a false flag instead.
                for (uint n = buff.read_uint(32); n > 0; n--)
                    tpids.Add(buff.read_uint(16));
            }
            if (buff.read_bool())
                carr = (int)buff.read_uint(3);
            if (buff.read_bool())
                up_max = (int)buff.read_uint(10);
            if (buff.read_bool())
                cate = (int)buff.read_uint(16);
            if (buff.read_bool())
                cate_att = (int)buff.read_uint(32);
            if (buff.read_bool())
                cnt = (int)buff.read_uint(10);
            // The outer read is the presence bit and the inner read is the value.
            if (buff.read_bool())
                up_odr = buff.read_bool();
            if (buff.read_bool())
                up_total = buff.read_bool();
            if (buff.read_bool())
                lvl = (int)buff.read_uint(10);
            if (buff.read_bool())
                lvl_min = (int)buff.read_uint(10);
            if (buff.read_bool())
                lvl_max = (int)buff.read_uint(10);
            if (buff.read_bool())
                qual = (int)buff.read_uint(4);
            return this;
        } 
       
    }
}
