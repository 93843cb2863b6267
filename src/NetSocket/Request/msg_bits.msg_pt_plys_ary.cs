/*
 * Serializes a player points row: a 24-bit cid, a 32-bit pt, a 4-bit camp (0 to 15), an optional
 * name, a signed 32-bit idx and an optional sideid.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_pt_plys_ary(BitsArray ba, msg_pt_plys_ary v)
		{
			ba.write_uint(v.cid, 24);
			ba.write_uint(v.pt, 32);
			ba.write_uint(v.camp, 4);
			ba.write_bool(v.nm != null);
			if (v.nm != null)
				ba.write_str(v.nm);
			ba.write_int(v.idx, 32);
			// sideid counts as absent at or below -9999999, while idx is always written, even when
			// negative.
			ba.write_bool(v.sideid > -9999999);
			if (v.sideid > -9999999)
				ba.write_int(v.sideid, 32);
		}

		public static msg_pt_plys_ary read_msg_pt_plys_ary(BitsArray buff)
		{
			msg_pt_plys_ary v = new msg_pt_plys_ary();
			v.cid = buff.read_uint(24);
			v.pt = buff.read_uint(32);
			v.camp = buff.read_uint(4);
			if (buff.read_bool())
				v.nm = buff.read_str();
			v.idx = buff.read_int(32);
			if (buff.read_bool())
				v.sideid = buff.read_int(32);
			return v;
		}
	}
}
