/*
 * Carries per-line busy values and a routing choice with no presence bits: a 4-bit count, 7 bits
 * per line and then a 4-bit nor_line.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(50049)]
	public class s2c_line_info_res :Protocol_base
	{
		public	const	ushort	t_msg_type = 50049;
		
		public	s2c_line_info_res()
		{
			msg_type_ = t_msg_type;
		}
		public	List<uint>	line_busy;	//	线路拥挤状态 
		public	uint	nor_line;	//	选路方案
		public	override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint((uint)line_busy.Count, 4);
			foreach (uint busy in line_busy)
				ba.write_uint(busy, 7);
			// Example: three lines take 4 + 3×7 + 4 = 29 bits.
			ba.write_uint(nor_line, 4);
			return msg_bits.pack_rpc(49, ba);
		}
		public	override Iclient_requst	readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			uint alen;
			if(buff.read_bits_available() >= 4)
			{
				alen = buff.read_uint(4);
				this.line_busy = new List<uint>();
				for(uint i=0;i<alen;i++)
				{
					this.line_busy.Add(buff.read_uint(7));
				}
			}
			// nor_line is read even when the list count was skipped.
			nor_line = buff.read_uint(4);
			return this;
		}
	}
}
