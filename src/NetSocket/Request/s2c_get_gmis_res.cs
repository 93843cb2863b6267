/*
 * Parses message 50042, whose layout depends on a signed 3-bit tp read first. With tp 1 it reads
 * two lists of 8-bit ids, each with an 8-bit count, into fin_gmis and fin_vip. It then reads an
 * optional list of up to 31 killmons entries, each a 6-bit gid followed by up to 15 km pairs. With
 * tp 2 it reads one 6-bit gid and one km list into the top-level gid and km fields. Any other tp
 * leaves every field at its default.
 */
using NetSocket;
using System.Collections.Generic;


namespace NetSocket.Request
{
[MessagePortal(50042)]
public class s2c_get_gmis_res : Protocol_base
{
	public const ushort t_msg_type = 50042;
	public int tp = -9999999;
	public List<uint> fin_gmis;
	public List<uint> fin_vip;
	public List<killmons> killmons;
	public uint gid;
	public List<km> km;
	public s2c_get_gmis_res()
	{
		msg_type_ = 50042;
	}
	public override byte[] writebyte()
	{
		base.writebyte();
		return ms.OutByte();
	}
	public override Iclient_requst readbyte(BitsArray buff)
	{
		base.readbyte(buff);
		// count and i are reused for each list in turn; count2 and j serve the nested km lists.
		uint count = 0;
		uint i = 0;
		uint count2 = 0;
		uint j = 0;
		if(buff.read_bits_available() >= 3)
		{
			tp = buff.read_int(3);
			if(tp == 1)
			{
				if(buff.read_bits_available() >= 8)
				{
					count = buff.read_uint(8);
					fin_gmis = new List<uint>();
					for(i = 0; i < count; i++)
					{
						fin_gmis.Add( buff.read_uint(8) );
					}
				}
				if(buff.read_bits_available() >= 8)
				{
					count = buff.read_uint(8);
					fin_vip = new List<uint>();
					for(i = 0; i < count; i++)
					{
						fin_vip.Add( buff.read_uint(8) );
					}
				}
				if(buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 5)
				{
					count = buff.read_uint(5);
					this.killmons = new List<killmons>();
					for(i = 0; i < count; i++)
					{
						killmons tmpkillmons = new killmons();
						tmpkillmons.gid = buff.read_uint(6);
						if(buff.read_bits_available() >= 4)
						{
							count2 = buff.read_uint(4);
							tmpkillmons.km = new List<km>();
							for(j = 0; j < count2; j++)
							{
								km tmpkm = new km();
								// Each km entry is 18 bits: a 16-bit monid, then a 2-bit cnt, so
								// cnt runs from 0 to 3.
								tmpkm.monid = buff.read_uint(16);
								tmpkm.cnt = buff.read_uint(2);
								tmpkillmons.km.Add(tmpkm);
							}
						}
						this.killmons.Add(tmpkillmons);
					}
				}
			}
			else if(tp == 2)
			{
				gid = buff.read_uint(6);
				if(buff.read_bits_available() >= 4)
				{
					this.km = new List<km>();
					count = buff.read_uint(4);
					for(i = 0; i < count; i++)
					{
						km tmpkm = new km();
						tmpkm.monid = buff.read_uint(16);
						tmpkm.cnt = buff.read_uint(2);
						this.km.Add(tmpkm);
					}
				}
			}
		}
		return this;
	}
} // end of s2c_get_gmis_res
} // end of namespace
