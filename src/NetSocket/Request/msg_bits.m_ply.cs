/*
 * Turns an m_ply into bits and back. It holds seven optional signed 32-bit counters, each sent
 * only when above -9999999, then cid and an optional svrnm. Next come level, carr and carrlvl in
 * 10, 4 and 5 bits, two 32-bit values, and an optional name. The reader assigns an optional field
 * only when its bit is set, so unsent fields keep the new object's defaults.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_m_ply(BitsArray ba, m_ply v)
		{
			// A value of -9999999 or lower is sent as a single false bit. 0 is sent as a true bit
			// plus 32 bits, so zero stays distinct from absent.
			ba.write_bool(v.svrid > -9999999);
			if (v.svrid > -9999999)
				ba.write_int(v.svrid, 32);
			ba.write_bool(v.pt > -9999999);
			if (v.pt > -9999999)
				ba.write_int(v.pt, 32);
			ba.write_bool(v.tpt > -9999999);
			if (v.tpt > -9999999)
				ba.write_int(v.tpt, 32);
			ba.write_bool(v.win > -9999999);
			if (v.win > -9999999)
				ba.write_int(v.win, 32);
			ba.write_bool(v.lose > -9999999);
			if (v.lose > -9999999)
				ba.write_int(v.lose, 32);
			ba.write_bool(v.fcnt > -9999999);
			if (v.fcnt > -9999999)
				ba.write_int(v.fcnt, 32);
			ba.write_bool(v.tfcnt > -9999999);
			if (v.tfcnt > -9999999)
				ba.write_int(v.tfcnt, 32);
			ba.write_uint(v.cid, 24);
			ba.write_bool(v.svrnm != null);
			if (v.svrnm != null)
				ba.write_str(v.svrnm);
			ba.write_uint(v.level, 10);
			ba.write_uint(v.carr, 4);
			ba.write_uint(v.carrlvl, 5);
			ba.write_uint(v.cwin, 32);
			ba.write_uint(v.crttm, 32);
			ba.write_bool(v.name != null);
			if (v.name != null)
				ba.write_str(v.name);
		}

		public static m_ply read_m_ply(BitsArray buff)
		{
			m_ply v = new m_ply();
			if (buff.read_bool())
				v.svrid = buff.read_int(32);
			if (buff.read_bool())
				v.pt = buff.read_int(32);
			if (buff.read_bool())
				v.tpt = buff.read_int(32);
			if (buff.read_bool())
				v.win = buff.read_int(32);
			if (buff.read_bool())
				v.lose = buff.read_int(32);
			if (buff.read_bool())
				v.fcnt = buff.read_int(32);
			if (buff.read_bool())
				v.tfcnt = buff.read_int(32);
			v.cid = buff.read_uint(24);
			if (buff.read_bool())
				v.svrnm = buff.read_str();
			v.level = buff.read_uint(10);
			v.carr = buff.read_uint(4);
			v.carrlvl = buff.read_uint(5);
			v.cwin = buff.read_uint(32);
			v.crttm = buff.read_uint(32);
			if (buff.read_bool())
				v.name = buff.read_str();
			return v;
		}
	}
}
