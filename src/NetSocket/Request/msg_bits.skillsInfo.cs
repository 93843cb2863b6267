/*
 * Serializes skill records that share a two-field base of skid and sklvl. skillsInfo,
 * eqp_add_skill_lvl and stone_add_skill_lvl build on baseSkillInfo, so their writers start with
 * write_baseSkillInfo and their fill methods start with fill_baseSkillInfo before any fields of
 * their own. Each read_ method creates an instance and hands it to its fill_ method, which lets a
 * derived reader run the base step on the same object.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_skillsInfo(BitsArray ba, skillsInfo v)
		{
			// The base pair goes first; putting the record's own fields ahead of it would shift
			// every position the reader expects.
			write_baseSkillInfo(ba, v);
			ba.write_int(v.idx, 32);
			ba.write_uint(v.spt, 32);
			ba.write_uint(v.bkid, 32);
			ba.write_uint(v.bk_lvl, 32);
			ba.write_uint(v.edu_id, 32);
			ba.write_bool(v.islearn);
			ba.write_uint(v.carr_lvl, 32);
			// mark, name, color and getskill are each sent as a presence bit plus the string when
			// it is non-null. idx, cd, type and index are signed and always present.
			ba.write_bool(v.mark != null);
			if (v.mark != null)
				ba.write_str(v.mark);
			ba.write_int(v.cd, 32);
			ba.write_bool(v.can_up_lvl);
			ba.write_uint(v.maxlvl, 32);
			ba.write_int(v.type, 32);
			ba.write_bool(v.name != null);
			if (v.name != null)
				ba.write_str(v.name);
			ba.write_bool(v.color != null);
			if (v.color != null)
				ba.write_str(v.color);
			ba.write_bool(v.getskill != null);
			if (v.getskill != null)
				ba.write_str(v.getskill);
			ba.write_int(v.index, 32);
		}

		public static skillsInfo read_skillsInfo(BitsArray buff)
		{
			skillsInfo v = new skillsInfo();
			fill_skillsInfo(buff, v);
			return v;
		}

		public static void fill_skillsInfo(BitsArray buff, skillsInfo v)
		{
			// Must mirror write_skillsInfo field for field, base fields included.
			fill_baseSkillInfo(buff, v);
			v.idx = buff.read_int(32);
			v.spt = buff.read_uint(32);
			v.bkid = buff.read_uint(32);
			v.bk_lvl = buff.read_uint(32);
			v.edu_id = buff.read_uint(32);
			v.islearn = buff.read_bool();
			v.carr_lvl = buff.read_uint(32);
			if (buff.read_bool())
				v.mark = buff.read_str();
			v.cd = buff.read_int(32);
			v.can_up_lvl = buff.read_bool();
			v.maxlvl = buff.read_uint(32);
			v.type = buff.read_int(32);
			if (buff.read_bool())
				v.name = buff.read_str();
			if (buff.read_bool())
				v.color = buff.read_str();
			if (buff.read_bool())
				v.getskill = buff.read_str();
			v.index = buff.read_int(32);
		}

		public static void write_baseSkillInfo(BitsArray ba, baseSkillInfo v)
		{
			ba.write_uint(v.skid, 32);
			ba.write_uint(v.sklvl, 32);
		}

		public static baseSkillInfo read_baseSkillInfo(BitsArray buff)
		{
			baseSkillInfo v = new baseSkillInfo();
			fill_baseSkillInfo(buff, v);
			return v;
		}

		public static void fill_baseSkillInfo(BitsArray buff, baseSkillInfo v)
		{
			v.skid = buff.read_uint(32);
			v.sklvl = buff.read_uint(32);
		}

		/// <summary>
		/// skillbooks does not build on baseSkillInfo. It sends bkid, bk_lvl, islearn, carr_lvl and
		/// the optional mark in the same order these fields take inside skillsInfo, without skid or
		/// sklvl.
		/// </summary>
		public static void write_skillbooks(BitsArray ba, skillbooks v)
		{
			ba.write_uint(v.bkid, 32);
			ba.write_uint(v.bk_lvl, 32);
			ba.write_bool(v.islearn);
			ba.write_uint(v.carr_lvl, 32);
			ba.write_bool(v.mark != null);
			if (v.mark != null)
				ba.write_str(v.mark);
		}

		public static skillbooks read_skillbooks(BitsArray buff)
		{
			skillbooks v = new skillbooks();
			v.bkid = buff.read_uint(32);
			v.bk_lvl = buff.read_uint(32);
			v.islearn = buff.read_bool();
			v.carr_lvl = buff.read_uint(32);
			if (buff.read_bool())
				v.mark = buff.read_str();
			return v;
		}

		/// <summary>
		/// Adds no fields of its own, so the encoding is just the 64-bit base pair.
		/// </summary>
		public static void write_eqp_add_skill_lvl(BitsArray ba, eqp_add_skill_lvl v)
		{
			write_baseSkillInfo(ba, v);
		}

		public static eqp_add_skill_lvl read_eqp_add_skill_lvl(BitsArray buff)
		{
			eqp_add_skill_lvl v = new eqp_add_skill_lvl();
			fill_eqp_add_skill_lvl(buff, v);
			return v;
		}

		public static void fill_eqp_add_skill_lvl(BitsArray buff, eqp_add_skill_lvl v)
		{
			fill_baseSkillInfo(buff, v);
		}

		/// <summary>
		/// Same layout as eqp_add_skill_lvl: only skid and sklvl.
		/// </summary>
		public static void write_stone_add_skill_lvl(BitsArray ba, stone_add_skill_lvl v)
		{
			write_baseSkillInfo(ba, v);
		}

		public static stone_add_skill_lvl read_stone_add_skill_lvl(BitsArray buff)
		{
			stone_add_skill_lvl v = new stone_add_skill_lvl();
			fill_stone_add_skill_lvl(buff, v);
			return v;
		}

		public static void fill_stone_add_skill_lvl(BitsArray buff, stone_add_skill_lvl v)
		{
			fill_baseSkillInfo(buff, v);
		}
	}
}
