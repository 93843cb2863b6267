/*
 * Encodes a teammate: a 24-bit cid, four 4-bit fields (carr, vip, sex and camp, each 0 to 15), a
 * 10-bit level and an optional name. Then come an optional EquipInfo list, a 32-bit combat value,
 * a 5-bit carrlvl (0 to 31), two flags and a signed idx.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_team_teammate(BitsArray ba, team_teammate v)
		{
			ba.write_uint(v.cid, 24);
			ba.write_uint(v.carr, 4);
			ba.write_uint(v.vip, 4);
			ba.write_uint(v.sex, 4);
			ba.write_uint(v.camp, 4);
			ba.write_uint(v.level, 10);
			ba.write_bool(v.name != null);
			if (v.name != null)
				ba.write_str(v.name);
			// The equipment list is a presence bit, a 10-bit count and one EquipInfo per entry. A
			// null list decodes to the field's initial value, while an empty list decodes to an
			// empty list.
			ba.write_bool(v.eqp != null);
			if (v.eqp != null)
			{
				ba.write_uint((uint)v.eqp.Count, 10);
				foreach (EquipInfo e0 in v.eqp)
					msg_bits.write_EquipInfo(ba, e0);
			}
			ba.write_uint(v.combat, 32);
			ba.write_uint(v.carrlvl, 5);
			ba.write_bool(v.online);
			ba.write_bool(v.isFaraway);
			ba.write_int(v.idx, 32);
		}

		public static team_teammate read_team_teammate(BitsArray buff)
		{
			team_teammate v = new team_teammate();
			v.cid = buff.read_uint(24);
			v.carr = buff.read_uint(4);
			v.vip = buff.read_uint(4);
			v.sex = buff.read_uint(4);
			v.camp = buff.read_uint(4);
			v.level = buff.read_uint(10);
			if (buff.read_bool())
				v.name = buff.read_str();
			if (buff.read_bool())
			{
				v.eqp = new List<EquipInfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.eqp.Add(msg_bits.read_EquipInfo(buff));
			}
			v.combat = buff.read_uint(32);
			v.carrlvl = buff.read_uint(5);
			v.online = buff.read_bool();
			v.isFaraway = buff.read_bool();
			v.idx = buff.read_int(32);
			return v;
		}
	}
}
