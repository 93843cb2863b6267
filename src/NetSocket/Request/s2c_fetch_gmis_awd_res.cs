/*
 * Parses message 50043: a signed 16-bit res, read only when at least 16 bits remain, and then,
 * only when res is 1, two optional 8-bit values into gmisid and vip.
 */
using NetSocket;


namespace NetSocket.Request
{
[MessagePortal(50043)]
public class s2c_fetch_gmis_awd_res : Protocol_base
{
	public const ushort t_msg_type = 50043;
	/// <summary>
	/// Stays -9999999 when fewer than 16 bits arrive.
	/// </summary>
	public int res = -9999999;
	public uint gmisid;
	public uint vip;
	public s2c_fetch_gmis_awd_res()
	{
		msg_type_ = 50043;
	}
	public override byte[] writebyte()
	{
		base.writebyte();
		return ms.OutByte();
	}
	public override Iclient_requst readbyte(BitsArray buff)
	{
		base.readbyte(buff);
		if(buff.read_bits_available() >= 16)
		{
			res = buff.read_int(16);
			if(res == 1)
			{
				if(buff.read_bits_available() > 1 && buff.read_bool() )
					gmisid = buff.read_uint(8);
				if(buff.read_bits_available() > 1 && buff.read_bool() )
					vip = buff.read_uint(8);
			}
		}
		return this;
	}
} // end of s2c_fetch_gmis_awd_res
} // end of namespace
