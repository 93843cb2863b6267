/*
 * Turns six record types into bits and back: monster, equip, weapon, pet, baobao and wing. All six
 * share one layout: id, line and line_lvl as 32-bit unsigned fields, then an is_active bit, 97
 * bits per record. Each writer and reader pair stands alone, so the shared layout holds only by
 * convention. Changing one type's order or widths must be done in both of its methods and leaves
 * the other five types unchanged.
 */
namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		/// <summary>
		/// Writes id, line, line_lvl and then is_active, which read_msg_edu_monster reads back one
		/// for one.
		/// </summary>
		public static void write_msg_edu_monster(BitsArray ba, msg_edu_monster v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.line, 32);
			ba.write_uint(v.line_lvl, 32);
			ba.write_bool(v.is_active);
		}

		/// <summary>
		/// Allocates a new record and fills all four fields. No field is optional, so every record
		/// consumes exactly 97 bits.
		/// </summary>
		public static msg_edu_monster read_msg_edu_monster(BitsArray buff)
		{
			msg_edu_monster v = new msg_edu_monster();
			v.id = buff.read_uint(32);
			v.line = buff.read_uint(32);
			v.line_lvl = buff.read_uint(32);
			v.is_active = buff.read_bool();
			return v;
		}

		public static void write_msg_edu_equip(BitsArray ba, msg_edu_equip v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.line, 32);
			ba.write_uint(v.line_lvl, 32);
			ba.write_bool(v.is_active);
		}

		public static msg_edu_equip read_msg_edu_equip(BitsArray buff)
		{
			msg_edu_equip v = new msg_edu_equip();
			v.id = buff.read_uint(32);
			v.line = buff.read_uint(32);
			v.line_lvl = buff.read_uint(32);
			v.is_active = buff.read_bool();
			return v;
		}

		public static void write_msg_edu_weapon(BitsArray ba, msg_edu_weapon v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.line, 32);
			ba.write_uint(v.line_lvl, 32);
			ba.write_bool(v.is_active);
		}

		public static msg_edu_weapon read_msg_edu_weapon(BitsArray buff)
		{
			msg_edu_weapon v = new msg_edu_weapon();
			v.id = buff.read_uint(32);
			v.line = buff.read_uint(32);
			v.line_lvl = buff.read_uint(32);
			v.is_active = buff.read_bool();
			return v;
		}

		public static void write_msg_edu_pet(BitsArray ba, msg_edu_pet v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.line, 32);
			ba.write_uint(v.line_lvl, 32);
			ba.write_bool(v.is_active);
		}

		public static msg_edu_pet read_msg_edu_pet(BitsArray buff)
		{
			msg_edu_pet v = new msg_edu_pet();
			v.id = buff.read_uint(32);
			v.line = buff.read_uint(32);
			v.line_lvl = buff.read_uint(32);
			v.is_active = buff.read_bool();
			return v;
		}

		public static void write_msg_edu_baobao(BitsArray ba, msg_edu_baobao v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.line, 32);
			ba.write_uint(v.line_lvl, 32);
			ba.write_bool(v.is_active);
		}

		public static msg_edu_baobao read_msg_edu_baobao(BitsArray buff)
		{
			msg_edu_baobao v = new msg_edu_baobao();
			v.id = buff.read_uint(32);
			v.line = buff.read_uint(32);
			v.line_lvl = buff.read_uint(32);
			v.is_active = buff.read_bool();
			return v;
		}

		/// <summary>
		/// The wing variant keeps the same layout: is_active takes a single bit after the three
		/// 32-bit fields.
		/// </summary>
		public static void write_msg_edu_wing(BitsArray ba, msg_edu_wing v)
		{
			ba.write_uint(v.id, 32);
			ba.write_uint(v.line, 32);
			ba.write_uint(v.line_lvl, 32);
			ba.write_bool(v.is_active);
		}

		public static msg_edu_wing read_msg_edu_wing(BitsArray buff)
		{
			msg_edu_wing v = new msg_edu_wing();
			v.id = buff.read_uint(32);
			v.line = buff.read_uint(32);
			v.line_lvl = buff.read_uint(32);
			v.is_active = buff.read_bool();
			return v;
		}
	}
}
