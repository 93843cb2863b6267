namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_dmktitm_buy(BitsArray ba, msg_dmktitm_buy v)
		{
			ba.write_uint(v.cnt, 16);
			ba.write_uint(v.item_id, 32);
		}

		public static msg_dmktitm_buy read_msg_dmktitm_buy(BitsArray buff)
		{
			msg_dmktitm_buy v = new msg_dmktitm_buy();
			v.cnt = buff.read_uint(16);
			v.item_id = buff.read_uint(32);
			return v;
		}
	}
}
