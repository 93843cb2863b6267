/*
 * Serializes a request that carries two id lists, one to add and one to remove. Each list goes
 * into a bit buffer as an 8-bit count followed by one 16-bit id per entry. That buffer is then
 * framed behind one leading byte and a ushort length header. readbyte reads nothing back.
 */
using System;
using System.Collections.Generic;

namespace NetSocket.Request{
    #pragma warning disable 0414
    #pragma warning disable 612
	[MessagePortalAttribute(Msg_id.ID_c2s_equip_change)]
		public class c2s_equip_change:Protocol_base
		{
			public new const ushort t_msg_type=Msg_id.ID_c2s_equip_change;

		    public class addC
		    {
		            public new uint equip_id;
		    };
		    public new List<addC>  add;

		    public class removeC
		    {
		            public new uint equip_id;
		    };
		    public new List<removeC>  remove;
			public c2s_equip_change()
			{
				msg_type_=Msg_id.ID_c2s_equip_change;
			}
			public override byte[] writebyte()//获取字节流
			{
				base.writebyte();
				BitsArray tmp_bit_acs=new BitsArray();
				int length=0;			
				int i=0;
			        // Both lists must be assigned before calling, because a null list fails on
			        // Count here. An 8-bit count holds 0 to 255.
			        length=add.Count;
                    tmp_bit_acs.write_uint((uint)length,8); 
			        for(i=0;i<length;++i){
                            tmp_bit_acs.write_uint(add[i].equip_id,16); 
			        }
			        length=remove.Count;
                    tmp_bit_acs.write_uint((uint)length,8); 
			        for(i=0;i<length;++i){
                            tmp_bit_acs.write_uint(remove[i].equip_id,16); 
			        }
				// Example: add holding ids 5 and 9 with remove empty gives 8 + 16 + 16 + 8 = 48
				// bits of payload.
				System.IO.MemoryStream message_stream=new System.IO.MemoryStream();
				byte[] byte_buffer=BitConverter.GetBytes(7);
				message_stream.Write(byte_buffer,0,1);
				message_stream.Write(tmp_bit_acs.byte_ary,0,(int)tmp_bit_acs.get_byte_size());
				byte_buffer = message_stream.ToArray();
				ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((uint)byte_buffer.Length+2,0));
				ms.WriteBytes(byte_buffer);
				return ms.OutByte();
			}
			public override Iclient_requst readbyte(BitsArray buff) { return this; }
		};
}
