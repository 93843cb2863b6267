/*
 * Defines the server-to-client team messages. writebyte fills a BitsArray field by field and
 * passes it to msg_bits.pack_rpc with the id minus 50000, and readbyte reads the fields back in
 * the same order and bit widths. Several messages carry no fields at all: their payload is an
 * empty BitsArray, and readbyte does nothing beyond the base call. Members and join requests
 * travel as team_teammate records, and published teams as team_info records, both through msg_bits
 * helpers. s2c_team_setting is the only message here whose fields are Cross.Variant values, each
 * sent only when non-null.
 */
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request
{
	/// <summary>
	/// Team settings; each one that changed is sent.
	/// </summary>
	[MessagePortalAttribute(50119)]
	public class s2c_team_setting : Protocol_base
	{
		public const ushort t_msg_type = 50119;
		/// <summary>
		/// A null Variant means the setting is not in this message. readbyte assigns a setting only
		/// after a true presence bit, so an absent one keeps its prior value.
		/// </summary>
		public Variant dir_join;
		public Variant memb_inv;
		public Variant ltpid;

		public s2c_team_setting()
		{
			msg_type_ = 50119;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_bool(dir_join != null);
			if (dir_join != null)
				ba.write_bool(dir_join._bool);
			ba.write_bool(memb_inv != null);
			if (memb_inv != null)
				ba.write_bool(memb_inv._bool);
			ba.write_bool(ltpid != null);
			if (ltpid != null)
				ba.write_int(ltpid._int, 32);
			return msg_bits.pack_rpc(119, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
				dir_join = new Variant(buff.read_bool());
			if (buff.read_bool())
				memb_inv = new Variant(buff.read_bool());
			if (buff.read_bool())
				ltpid = new Variant(buff.read_int(32));
			return this;
		}
	}

	/// <summary>
	/// Team replies by tp: 1 created, 3/4 asking a team, 5/6 the players near the centre, 7/8,
	/// 10/11 team teleport, 12 the leader lacks the skill.
	/// </summary>
	[MessagePortalAttribute(50120)]
	public class s2c_create_team_res : Protocol_base
	{
		public const ushort t_msg_type = 50120;
		public uint tp;
		public bool res;
		public uint teamid;
		public uint cid;
		public uint map_id;
		public uint x;
		public uint y;

		public s2c_create_team_res()
		{
			msg_type_ = 50120;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Every field is sent whatever tp is, a fixed 4 + 1 + 12 + 24 + 12 + 32 + 32 = 117
			// bits, so fields a given tp does not use still keep their place.
			ba.write_uint(tp, 4);
			ba.write_bool(res);
			// teamid and map_id take 12 bits each (0 to 4095), while x and y take a full 32.
			ba.write_uint(teamid, 12);
			ba.write_uint(cid, 24);
			ba.write_uint(map_id, 12);
			ba.write_uint(x, 32);
			ba.write_uint(y, 32);
			return msg_bits.pack_rpc(120, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			tp = buff.read_uint(4);
			res = buff.read_bool();
			teamid = buff.read_uint(12);
			cid = buff.read_uint(24);
			map_id = buff.read_uint(12);
			x = buff.read_uint(32);
			y = buff.read_uint(32);
			return this;
		}
	}

	/// <summary>
	/// A player asks to join the team (to its leader).
	/// </summary>
	[MessagePortalAttribute(50121)]
	public class s2c_join_team_req : Protocol_base
	{
		public const ushort t_msg_type = 50121;
		public team_teammate ply;

		public s2c_join_team_req()
		{
			msg_type_ = 50121;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// ply has no presence bit, so a teammate record is always written and always read.
			msg_bits.write_team_teammate(ba, ply);
			return msg_bits.pack_rpc(121, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			ply = msg_bits.read_team_teammate(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50122)]
	public class s2c_cancel_join_team_req : Protocol_base
	{
		public const ushort t_msg_type = 50122;
		public uint cid;

		public s2c_cancel_join_team_req()
		{
			msg_type_ = 50122;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(cid, 24);
			return msg_bits.pack_rpc(122, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			return this;
		}
	}

	/// <summary>
	/// The team joined: its id, leader and settings, the members and the requests to join.
	/// </summary>
	[MessagePortalAttribute(50123)]
	public class s2c_join_team_res : Protocol_base
	{
		public const ushort t_msg_type = 50123;
		public uint tid;
		public uint leader_cid;
		public bool dir_join;
		public bool memb_inv;
		public uint ltpid;
		public List<team_teammate> plys;
		public List<team_teammate> join_reqs;

		public s2c_join_team_res()
		{
			msg_type_ = 50123;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// tid and ltpid take 12 bits (0 to 4095) and leader_cid 24; s2c_team_setting sends
			// ltpid as 32 bits instead.
			ba.write_uint(tid, 12);
			ba.write_uint(leader_cid, 24);
			ba.write_bool(dir_join);
			ba.write_bool(memb_inv);
			ba.write_uint(ltpid, 12);
			// The member list and the join-request list each have a presence bit and a 10-bit
			// count and use the same team_teammate record, so readbyte tells them apart only by
			// their order.
			ba.write_bool(plys != null);
			if (plys != null)
			{
				ba.write_uint((uint)plys.Count, 10);
				foreach (team_teammate e0 in plys)
					msg_bits.write_team_teammate(ba, e0);
			}
			ba.write_bool(join_reqs != null);
			if (join_reqs != null)
			{
				ba.write_uint((uint)join_reqs.Count, 10);
				foreach (team_teammate e0 in join_reqs)
					msg_bits.write_team_teammate(ba, e0);
			}
			return msg_bits.pack_rpc(123, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			tid = buff.read_uint(12);
			leader_cid = buff.read_uint(24);
			dir_join = buff.read_bool();
			memb_inv = buff.read_bool();
			ltpid = buff.read_uint(12);
			if (buff.read_bool())
			{
				plys = new List<team_teammate>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					plys.Add(msg_bits.read_team_teammate(buff));
			}
			if (buff.read_bool())
			{
				join_reqs = new List<team_teammate>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					join_reqs.Add(msg_bits.read_team_teammate(buff));
			}
			return this;
		}
	}

	/// <summary>
	/// A member (cid) left the team.
	/// </summary>
	[MessagePortalAttribute(50124)]
	public class s2c_leave_team : Protocol_base
	{
		public const ushort t_msg_type = 50124;
		public uint cid;

		public s2c_leave_team()
		{
			msg_type_ = 50124;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(cid, 24);
			return msg_bits.pack_rpc(124, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			return this;
		}
	}

	[MessagePortalAttribute(50125)]
	public class s2c_invite_join_team : Protocol_base
	{
		public const ushort t_msg_type = 50125;
		public uint cid;
		public string name;

		public s2c_invite_join_team()
		{
			msg_type_ = 50125;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(cid, 24);
			// name is optional: after a false bit read_str is skipped and name keeps its prior
			// value.
			ba.write_bool(name != null);
			if (name != null)
				ba.write_str(name);
			return msg_bits.pack_rpc(125, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			if (buff.read_bool())
				name = buff.read_str();
			return this;
		}
	}

	[MessagePortalAttribute(50126)]
	public class s2c_cancel_invite_join_team : Protocol_base
	{
		public const ushort t_msg_type = 50126;

		public s2c_cancel_invite_join_team()
		{
			msg_type_ = 50126;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// With no fields the payload stays empty and only the id reaches pack_rpc, so the
			// message type itself is the whole content.
			return msg_bits.pack_rpc(126, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50127)]
	public class s2c_refuse_invite_join_team : Protocol_base
	{
		public const ushort t_msg_type = 50127;
		public string name;

		public s2c_refuse_invite_join_team()
		{
			msg_type_ = 50127;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// name is the only field and has its own presence bit, so an empty payload apart from
			// that bit is possible.
			ba.write_bool(name != null);
			if (name != null)
				ba.write_str(name);
			return msg_bits.pack_rpc(127, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
				name = buff.read_str();
			return this;
		}
	}

	[MessagePortalAttribute(50128)]
	public class s2c_publish_team_res : Protocol_base
	{
		public const ushort t_msg_type = 50128;

		public s2c_publish_team_res()
		{
			msg_type_ = 50128;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// An empty payload like s2c_cancel_invite_join_team; only 128 and 50128 must stay in
			// step.
			return msg_bits.pack_rpc(128, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50129)]
	public class s2c_refuse_join_team_req : Protocol_base
	{
		public const ushort t_msg_type = 50129;
		public uint cid;
		public string name;

		public s2c_refuse_join_team_req()
		{
			msg_type_ = 50129;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The layout matches s2c_invite_join_team, a 24-bit cid then an optional name; only
			// the id tells the two apart.
			ba.write_uint(cid, 24);
			ba.write_bool(name != null);
			if (name != null)
				ba.write_str(name);
			return msg_bits.pack_rpc(129, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			if (buff.read_bool())
				name = buff.read_str();
			return this;
		}
	}

	[MessagePortalAttribute(50130)]
	public class s2c_change_team_leader : Protocol_base
	{
		public const ushort t_msg_type = 50130;
		public uint cid;

		public s2c_change_team_leader()
		{
			msg_type_ = 50130;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The layout matches s2c_leave_team: one 24-bit cid.
			ba.write_uint(cid, 24);
			return msg_bits.pack_rpc(130, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			return this;
		}
	}

	[MessagePortalAttribute(50131)]
	public class s2c_get_pubed_team_res : Protocol_base
	{
		public const ushort t_msg_type = 50131;
		public List<team_info> teaminfo;

		public s2c_get_pubed_team_res()
		{
			msg_type_ = 50131;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// A presence bit and a 10-bit count (0 to 1023) precede the team_info records; a count
			// of 0 reads back as an empty list.
			ba.write_bool(teaminfo != null);
			if (teaminfo != null)
			{
				ba.write_uint((uint)teaminfo.Count, 10);
				foreach (team_info e0 in teaminfo)
					msg_bits.write_team_info(ba, e0);
			}
			return msg_bits.pack_rpc(131, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
			{
				teaminfo = new List<team_info>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					teaminfo.Add(msg_bits.read_team_info(buff));
			}
			return this;
		}
	}

	/// <summary>
	/// A player joined the team.
	/// </summary>
	[MessagePortalAttribute(50132)]
	public class s2c_player_join_team : Protocol_base
	{
		public const ushort t_msg_type = 50132;
		public team_teammate ply;

		public s2c_player_join_team()
		{
			msg_type_ = 50132;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The layout matches s2c_join_team_req, one teammate record with no presence bit,
			// under a different id.
			msg_bits.write_team_teammate(ba, ply);
			return msg_bits.pack_rpc(132, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			ply = msg_bits.read_team_teammate(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50133)]
	public class s2c_team_roll_dpitm : Protocol_base
	{
		public const ushort t_msg_type = 50133;

		public s2c_team_roll_dpitm()
		{
			msg_type_ = 50133;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// Like the other field-less messages here, only the id is carried, and readbyte does
			// nothing beyond base.readbyte.
			return msg_bits.pack_rpc(133, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50134)]
	public class s2c_team_change : Protocol_base
	{
		public const ushort t_msg_type = 50134;

		public s2c_team_change()
		{
			msg_type_ = 50134;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(134, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50135)]
	public class s2c_room_operate_res : Protocol_base
	{
		public const ushort t_msg_type = 50135;

		public s2c_room_operate_res()
		{
			msg_type_ = 50135;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(135, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50136)]
	public class s2c_member_online_change : Protocol_base
	{
		public const ushort t_msg_type = 50136;
		public uint cid;
		public bool online;

		public s2c_member_online_change()
		{
			msg_type_ = 50136;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// The payload is 25 bits: 24 for cid and one for online.
			ba.write_uint(cid, 24);
			ba.write_bool(online);
			return msg_bits.pack_rpc(136, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			online = buff.read_bool();
			return this;
		}
	}

	[MessagePortalAttribute(50137)]
	public class s2c_member_att_change : Protocol_base
	{
		public const ushort t_msg_type = 50137;
		public uint cid;
		public uint hp;
		public uint maxhp;
		public uint level;

		public s2c_member_att_change()
		{
			msg_type_ = 50137;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(cid, 24);
			// hp and maxhp take 32 bits, while level takes 10 (0 to 1023), giving a payload of 24
			// + 32 + 32 + 10 = 98 bits.
			ba.write_uint(hp, 32);
			ba.write_uint(maxhp, 32);
			ba.write_uint(level, 10);
			return msg_bits.pack_rpc(137, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			hp = buff.read_uint(32);
			maxhp = buff.read_uint(32);
			level = buff.read_uint(10);
			return this;
		}
	}

	[MessagePortalAttribute(50138)]
	public class s2c_team_pick_dpitm : Protocol_base
	{
		public const ushort t_msg_type = 50138;

		public s2c_team_pick_dpitm()
		{
			msg_type_ = 50138;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(138, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	[MessagePortalAttribute(50139)]
	public class s2c_drop_team_dpitm : Protocol_base
	{
		public const ushort t_msg_type = 50139;

		public s2c_drop_team_dpitm()
		{
			msg_type_ = 50139;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			return msg_bits.pack_rpc(139, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}
}
