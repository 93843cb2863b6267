/// <summary>
/// A monster and how many of it to collect from.
/// </summary>
public struct colm
{
	public uint monid;
	public uint cnt;
}

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_colm(BitsArray ba, colm v)
		{
			ba.write_uint(v.monid, 16);
			ba.write_uint(v.cnt, 8);
		}

		public static colm read_colm(BitsArray buff)
		{
			colm v = new colm();
			v.monid = buff.read_uint(16);
			v.cnt = buff.read_uint(8);
			return v;
		}
	}
}
