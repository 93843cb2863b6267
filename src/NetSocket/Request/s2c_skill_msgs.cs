/*
 * Carries the server-to-client skill messages. They cover the full skill state with books and
 * level bonuses from equipment and stones, a learnt skill, a level-up and the skill experience
 * reply. Each writebyte lays the fields into a BitsArray at fixed widths and hands it to
 * msg_bits.pack_rpc with the type number less 50000. Each readbyte reads them back in the same
 * order. The experience reply marks an absent upmatept_cost with a sentinel instead of a null, and
 * it writes its clan skill inline.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(50085)]
	public class s2c_get_skill_info_res : Protocol_base
	{
		public const ushort t_msg_type = 50085;
		public List<skillsInfo> skills;
		public List<skillbooks> books;
		public List<eqp_add_skill_lvl> eqp_add_skill_lvl;
		public List<stone_add_skill_lvl> stone_add_skill_lvl;

		public s2c_get_skill_info_res()
		{
			msg_type_ = 50085;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Each of the four lists has a presence bit and a 10-bit count, so a list holds at
			// most 1023 entries.
			ba.write_bool(skills != null);
			if (skills != null)
			{
				ba.write_uint((uint)skills.Count, 10);
				foreach (skillsInfo e0 in skills)
					msg_bits.write_skillsInfo(ba, e0);
			}
			ba.write_bool(books != null);
			if (books != null)
			{
				ba.write_uint((uint)books.Count, 10);
				foreach (skillbooks e0 in books)
					msg_bits.write_skillbooks(ba, e0);
			}
			ba.write_bool(eqp_add_skill_lvl != null);
			if (eqp_add_skill_lvl != null)
			{
				ba.write_uint((uint)eqp_add_skill_lvl.Count, 10);
				foreach (eqp_add_skill_lvl e0 in eqp_add_skill_lvl)
					msg_bits.write_eqp_add_skill_lvl(ba, e0);
			}
			ba.write_bool(stone_add_skill_lvl != null);
			if (stone_add_skill_lvl != null)
			{
				ba.write_uint((uint)stone_add_skill_lvl.Count, 10);
				foreach (stone_add_skill_lvl e0 in stone_add_skill_lvl)
					msg_bits.write_stone_add_skill_lvl(ba, e0);
			}
			return msg_bits.pack_rpc(85, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
			{
				skills = new List<skillsInfo>();
				// A count of 0 yields an empty list, while a false presence bit leaves skills
				// null.
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					skills.Add(msg_bits.read_skillsInfo(buff));
			}
			if (buff.read_bool())
			{
				books = new List<skillbooks>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					books.Add(msg_bits.read_skillbooks(buff));
			}
			if (buff.read_bool())
			{
				eqp_add_skill_lvl = new List<eqp_add_skill_lvl>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					eqp_add_skill_lvl.Add(msg_bits.read_eqp_add_skill_lvl(buff));
			}
			if (buff.read_bool())
			{
				stone_add_skill_lvl = new List<stone_add_skill_lvl>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					stone_add_skill_lvl.Add(msg_bits.read_stone_add_skill_lvl(buff));
			}
			return this;
		}
	}

	/// <summary>
	/// A skill learnt; delete_skid, when above 0, is the skill that it replaces.
	/// </summary>
	[MessagePortalAttribute(50086)]
	public class s2c_skill_learn : Protocol_base
	{
		public const ushort t_msg_type = 50086;
		public uint skid;
		public uint sklvl;
		public uint bkid;
		public uint bk_lvl;
		public uint edu_id;
		public uint spt;
		public uint delete_skid;

		public s2c_skill_learn()
		{
			msg_type_ = 50086;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(skid, 16);
			// Skill and book levels take 10 bits (0 to 1023); the ids, edu_id, spt and delete_skid
			// take 16 bits.
			ba.write_uint(sklvl, 10);
			ba.write_uint(bkid, 16);
			ba.write_uint(bk_lvl, 10);
			ba.write_uint(edu_id, 16);
			ba.write_uint(spt, 16);
			// delete_skid is written on every message, 0 included.
			ba.write_uint(delete_skid, 16);
			return msg_bits.pack_rpc(86, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			skid = buff.read_uint(16);
			sklvl = buff.read_uint(10);
			bkid = buff.read_uint(16);
			bk_lvl = buff.read_uint(10);
			edu_id = buff.read_uint(16);
			spt = buff.read_uint(16);
			delete_skid = buff.read_uint(16);
			return this;
		}
	}

	/// <summary>
	/// Skill level-up: tp 1 is a skill book learnt.
	/// </summary>
	[MessagePortalAttribute(50087)]
	public class s2c_skillup_res : Protocol_base
	{
		public const ushort t_msg_type = 50087;
		public uint tp;
		public uint skid;
		public uint sklvl;
		public uint bkid;
		public uint bk_lvl;

		public s2c_skillup_res()
		{
			msg_type_ = 50087;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// tp has 4 bits, so it ranges 0 to 15.
			ba.write_uint(tp, 4);
			ba.write_uint(skid, 16);
			ba.write_uint(sklvl, 10);
			ba.write_uint(bkid, 16);
			ba.write_uint(bk_lvl, 10);
			return msg_bits.pack_rpc(87, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			tp = buff.read_uint(4);
			skid = buff.read_uint(16);
			sklvl = buff.read_uint(10);
			bkid = buff.read_uint(16);
			bk_lvl = buff.read_uint(10);
			return this;
		}
	}

	/// <summary>
	/// Skill experience reply: res 1, 2 and 3 are the three kinds of level-up, each with what it
	/// cost; a clan skill's (res 2) with its new level.
	/// </summary>
	[MessagePortalAttribute(50090)]
	public class s2c_skexp_up_res : Protocol_base
	{
		public const ushort t_msg_type = 50090;
		public int res;
		public uint gld_cost;
		public uint skexp_cost;
		public uint qexp_cost;
		/// <summary>
		/// -9999999 marks no value. writebyte sends upmatept_cost only when it is greater, and
		/// readbyte assigns it only when the presence bit is set, so a fresh instance keeps the
		/// sentinel.
		/// </summary>
		public int upmatept_cost = -9999999;
		public msg_clanskill clanskill;

		public s2c_skexp_up_res()
		{
			msg_type_ = 50090;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_int(res, 16);
			ba.write_uint(gld_cost, 32);
			ba.write_uint(skexp_cost, 32);
			ba.write_uint(qexp_cost, 32);
			// For example, -5 is above the sentinel, so a true bit and 32 bits of -5 go out.
			// -9999999 itself, or any lower value, sends only a false bit, and a fresh reader
			// keeps the sentinel.
			ba.write_bool(upmatept_cost > -9999999);
			if (upmatept_cost > -9999999)
				ba.write_int(upmatept_cost, 32);
			ba.write_bool(clanskill != null);
			if (clanskill != null)
			{
				// The two clanskill fields are written inline in 8 bits each, so skid and sklvl
				// range 0 to 255.
				ba.write_uint(clanskill.skid, 8);
				ba.write_uint(clanskill.sklvl, 8);
			}
			return msg_bits.pack_rpc(90, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// res is signed, in 16 bits; the three costs are unsigned 32-bit values and are always
			// present.
			res = buff.read_int(16);
			gld_cost = buff.read_uint(32);
			skexp_cost = buff.read_uint(32);
			qexp_cost = buff.read_uint(32);
			if (buff.read_bool())
				upmatept_cost = buff.read_int(32);
			if (buff.read_bool())
				clanskill = new msg_clanskill { skid = buff.read_uint(8), sklvl = buff.read_uint(8) };
			return this;
		}
	}
}
