/*
 * Decodes a lottery-point reply whose 4-bit tp selects the payload: tp 1 a list of level and point
 * pairs, tp 2 one pair, tp 3 a level with a list of reward items, and any other tp leaves only tp
 * set.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortal(50164)]
	public class s2c_lotpt_res : Protocol_base
	{
		public const ushort t_msg_type = 50164;

		public uint tp;
		public List<msg_lotpts> lotpts;
		public uint lotpt_lvl;
		public uint lotpt;
		public msg_rout rout;

		//-------protocol----------
		public s2c_lotpt_res()
		{
			msg_type_ = t_msg_type;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			uint count=0;
			uint j=0;
			// If fewer than 4 bits remain, nothing is read and every field keeps its current
			// value.
			if(buff.read_bits_available() >= 4)
			{
				tp = buff.read_uint(4);
				if(tp == 1)
				{
					if(buff.read_bits_available() >= 4)
					{
						lotpts = new List<msg_lotpts>();
						// A 4-bit count allows at most 15 pairs, each a 4-bit level and a 12-bit
						// point value (0 to 4095).
						count = buff.read_uint(4);
						for(j=0;j<count;j++)
						{
							msg_lotpts outlotpts;
							outlotpts = new msg_lotpts();
							outlotpts.lotpt_lvl = buff.read_uint(4);
							outlotpts.lotpt = buff.read_uint(12);
							lotpts.Add(outlotpts);
						}
					}
				}
				if(tp == 2)
				{
					lotpt_lvl = buff.read_uint(4);
					lotpt = buff.read_uint(12);
				}
				if(tp == 3)
				{
					rout = new msg_rout();
					rout.lvl = buff.read_uint(4);
					if(buff.read_bits_available() >= 6)
					{
						rout.itms = new List<itmsC>();
						// A 6-bit count allows up to 63 items, each 6 + 16 + 10 = 32 bits; rout
						// itself is created even if the count is not read.
						count = buff.read_uint(6);
						for(j=0;j<count;j++)
						{
							itmsC outitms;
							outitms = new itmsC();
							outitms.tp = buff.read_uint(6);
							outitms.tpid = buff.read_uint(16);
							outitms.cnt = buff.read_uint(10);
							rout.itms.Add(outitms);
						}
					}
				}
			}
			return this;
		}
	}
}
