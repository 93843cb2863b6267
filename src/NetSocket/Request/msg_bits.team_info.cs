/*
 * Serializes a team listing. It sends 32-bit fields for the id, the counts and the leader details,
 * a 4-bit camp (0 to 15) and a 12-bit ltpid (0 to 4095). The optional leader name and team text
 * follow, each behind a presence bit.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_team_info(BitsArray ba, team_info v)
		{
			ba.write_uint(v.tid, 32);
			ba.write_uint(v.curcnt, 32);
			ba.write_uint(v.maxcnt, 32);
			ba.write_uint(v.lsex, 32);
			ba.write_uint(v.camp, 4);
			ba.write_uint(v.lvip, 32);
			ba.write_uint(v.lcarr, 32);
			ba.write_uint(v.llevel, 32);
			// ltpid uses 12 bits, unlike the 32-bit fields around it, so both sides must keep this
			// width in step.
			ba.write_uint(v.ltpid, 12);
			ba.write_uint(v.ldiff, 32);
			ba.write_bool(v.lname != null);
			if (v.lname != null)
				ba.write_str(v.lname);
			ba.write_bool(v.teaminfo != null);
			if (v.teaminfo != null)
				ba.write_str(v.teaminfo);
		}

		public static team_info read_team_info(BitsArray buff)
		{
			team_info v = new team_info();
			v.tid = buff.read_uint(32);
			v.curcnt = buff.read_uint(32);
			v.maxcnt = buff.read_uint(32);
			v.lsex = buff.read_uint(32);
			v.camp = buff.read_uint(4);
			v.lvip = buff.read_uint(32);
			v.lcarr = buff.read_uint(32);
			v.llevel = buff.read_uint(32);
			v.ltpid = buff.read_uint(12);
			v.ldiff = buff.read_uint(32);
			if (buff.read_bool())
				v.lname = buff.read_str();
			if (buff.read_bool())
				v.teaminfo = buff.read_str();
			return v;
		}
	}
}
