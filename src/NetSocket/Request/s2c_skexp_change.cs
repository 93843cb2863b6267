/*
 * Parses message 50041: a signed 24-bit added, read with no check on the bits left, then an
 * optional 4-bit tp that stays -9999999 when absent.
 */
using NetSocket;


namespace NetSocket.Request
{
[MessagePortal(50041)]
public class s2c_skexp_change : Protocol_base
{
	public const ushort t_msg_type = 50041;
	public int added;
	public int tp = -9999999;
	public s2c_skexp_change()
	{
		msg_type_ = 50041;
	}
	public override byte[] writebyte()
	{
		base.writebyte();
		return ms.OutByte();
	}
	public override Iclient_requst readbyte(BitsArray buff)
	{
		base.readbyte(buff);
		added = buff.read_int(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			tp = (int)buff.read_uint(4);
		return this;
	}
} // end of s2c_skexp_change
} // end of namespace
