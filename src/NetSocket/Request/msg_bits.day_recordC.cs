/*
 * Writes and reads six 32-bit unsigned fields in a fixed order, so every day_recordC occupies
 * exactly 192 bits. The reader must keep the writer's order.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_day_recordC(BitsArray ba, day_recordC v)
		{
			ba.write_uint(v.mon, 32);
			ba.write_uint(v.d, 32);
			ba.write_uint(v.yb, 32);
			ba.write_uint(v.gold, 32);
			ba.write_uint(v.yb_mis, 32);
			ba.write_uint(v.gold_mis, 32);
		}

		public static day_recordC read_day_recordC(BitsArray buff)
		{
			day_recordC v = new day_recordC();
			v.mon = buff.read_uint(32);
			v.d = buff.read_uint(32);
			v.yb = buff.read_uint(32);
			v.gold = buff.read_uint(32);
			v.yb_mis = buff.read_uint(32);
			v.gold_mis = buff.read_uint(32);
			return v;
		}
	}
}
