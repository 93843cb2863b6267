/*
 * Builds the request to spend clan funds, with a body chosen by the 8-bit tartp. Type 2 sends an
 * 8-bit id and an optional tech block. Type 3 sends only the 8-bit id, and type 5 sends a 24-bit
 * character id. Any other type sends tartp alone. readbyte mirrors each branch and creates
 * techproc only when its presence bit is set.
 */
using System;
using System.Text;
using System.IO;
using Ionic.Zlib;
using UnityEngine;


namespace NetSocket.Request 
{
    /// <summary>
    /// 60215
    /// 花费帮派资金
    /// </summary>
    [MessagePortalAttribute(60215)]
    public class c2s_spend_clan_money : Protocol_base
    { 
        public const UInt16 t_msg_type = 60215;
        public UInt32 tartp;//花费方式类型
		public UInt32 id; //[技能ID]/[FBID]
		public msg_techproc techproc; //科技体系
		public UInt32 cid;
        public c2s_spend_clan_money()
        {
	   	  msg_type_ = 60215;
	    }

        public   override byte[] writebyte()
        {
            base.writebyte();
            BitsArray bits = new BitsArray();
            bits.write_uint(tartp,8);
			if(tartp == 2) 
			{  
				bits.write_uint(id,8);
			// The tech block is a presence bit and a 2-bit tp, then a 32-bit item tpid when tp is
			// 1 or a 12-bit techproc otherwise.
			if(techproc != null){ 
					bits.write_bool(true); 
					bits.write_uint(techproc.tp,2);
			// For example, tartp 2 with techproc.tp 1 comes to 8 + 8 + 1 + 2 + 32 = 51 bits.
			if(techproc.tp == 1) { 
					bits.write_uint(techproc.itmtpid,32);		
			} else{ 
					bits.write_uint(techproc.techproc,12);	
			} 
			} 
			else {
					bits.write_bool(false);
			} 
			} else if(tartp == 3){ 
					bits.write_uint(id,8);		
			} else if(tartp == 5){ 
					// The character id for type 5 uses 24 bits, up to 16777215.
					bits.write_uint(cid,24);		
			} 
					
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            byte[] data = System.BitConverter.GetBytes(215);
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
            tartp = buff.read_uint(8);
            if (tartp == 2)
            {
                id = buff.read_uint(8);
                if (buff.read_bool())
                {
                    techproc = new msg_techproc();
                    techproc.tp = buff.read_uint(2);
                    // Any tp other than 1, including 0, reads the 12-bit field, which matches the
                    // else branch in writebyte.
                    if (techproc.tp == 1)
                        techproc.itmtpid = buff.read_uint(32);
                    else
                        techproc.techproc = buff.read_uint(12);
                }
            }
            else if (tartp == 3)
                id = buff.read_uint(8);
            else if (tartp == 5)
                cid = buff.read_uint(24);
            return this;
        } 
       
    }
}
