/*
 * Encodes a gem-socketing request: an equipment instance id, then a counted list of 32-bit stone
 * ids and a counted list of 3-bit socket indexes. Each list starts with a 3-bit count, and a null
 * list is sent as count 0. readbyte therefore always builds two fresh lists, reading a count and
 * then that many entries for each.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NetSocket
{
	namespace Request
	{
	//c2s_embed_stone
	[MessagePortalAttribute(60073)]
	public class c2s_embed_stone : Protocol_base
	{
		public new const ushort t_msg_type = 60073;
		public c2s_embed_stone(){msg_type_ = c2s_embed_stone.t_msg_type;}
		public uint eqpid;
		public List<uint> stnids;//与idx 对应,0表示无
		public List<uint> stn_idxs;
		public override Byte[] writebyte()
		{
			base.writebyte();
			BitsArray buff=new BitsArray();
			buff.write_uint(eqpid,32);
			if (stnids != null)
			{
				int stnids_count=stnids.Count;
				int __i1 = 0;
				// The count takes 3 bits, so a list carries at most 7 entries.
				buff.write_uint((UInt32)(stnids_count),3);
				for(__i1=0; __i1 < stnids_count;__i1++) 
				{
				 UInt32 stnids_ = stnids[__i1]; 
					buff.write_uint(stnids_,32);
				}
			}
			else
			{
			UInt32 stnids_count = 0;
			buff.write_uint(stnids_count, 3);
			}
			if (stn_idxs != null)
			{
				int stn_idxs_count=stn_idxs.Count;
				int __i2 = 0;
				buff.write_uint((UInt32)(stn_idxs_count),3);
				for(__i2=0; __i2 < stn_idxs_count;__i2++) 
				{
				 UInt32 stn_idxs_ = stn_idxs[__i2]; 
					// Each index gets 3 bits, so values run from 0 to 7.
					buff.write_uint(stn_idxs_,3);
				}
			}
			else
			{
			UInt32 stn_idxs_count = 0;
			buff.write_uint(stn_idxs_count, 3);
			}
			MemoryStream b_stream = new System.IO.MemoryStream();
			byte[] one_byte = new byte[1];
			one_byte = BitConverter.GetBytes(73);
			b_stream.Write(one_byte, 0, 1);
			b_stream.Write(buff.byte_ary, 0, ( int )buff.get_byte_size());
			 byte[] proto_bytes = b_stream.ToArray();
			 ms.WriteBytes((UInt16)make_rpc_pkg_header(( UInt32 )(proto_bytes.Length + 2),0));
			ms.WriteBytes(proto_bytes);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			//解包到数据
			base.readbyte(buff);
			eqpid = buff.read_uint(32);
			stnids = new List<uint>();
			// Example: stnids [5, 0] with stn_idxs [1, 2] takes 32 + 3 + 64 + 3 + 6 = 108 bits.
			// Here it is read back as count 2, then two 32-bit ids.
			for (uint n = buff.read_uint(3); n > 0; n--)
				stnids.Add(buff.read_uint(32));
			stn_idxs = new List<uint>();
			for (uint n = buff.read_uint(3); n > 0; n--)
				stn_idxs.Add(buff.read_uint(3));
			return this;
		} 
	}
	//客户请求宝石镶嵌
	}
}
