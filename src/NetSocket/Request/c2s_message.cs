/*
 * Client-to-server request messages for teams, rooms, trading and settings. Every class is a
 * Protocol_base subclass tagged with its message id through MessagePortalAttribute. writebyte
 * packs the fields that are set into a BitsArray, putting a one-bit presence flag before most
 * optional values. It then puts one id byte in front and frames the result with the header from
 * make_rpc_pkg_header in the inherited ms stream. Where readbyte reads anything, it takes the
 * fields from a BitsArray in the same order and at the same widths writebyte uses, so the two
 * methods must change together.
 */
using Cross;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace NetSocket.Request
{
	///<summary>
	///	c2s_create_team ‘创建队伍’ (消息Id = 60120)
	///</summary>
	[MessagePortalAttribute(60120)]
	public class c2s_create_team : Protocol_base
	{
		/// <summary>
		/// t_msg_type, the MessagePortalAttribute argument and the msg_type_ set in the constructor
		/// all hold 60120, so changing one means changing all three.
		/// </summary>
		public const ushort t_msg_type = 60120;
		/// <summary>
		/// tp selects which fields follow. It is sent in 4 bits (0–15), and a tp of 0 sends no tp
		/// at all.
		/// </summary>
		public uint  tp; 
		/// <summary>
		/// For tp 1, 2, 3 and 5, ltpid travels in 12 bits (0–4095) and ldiff in 8 bits (0–255).
		/// </summary>
		public uint  ltpid; 
		/// <summary>
		/// A cost_tp of 0 counts as absent. A nonzero value is sent in 3 bits, so only 1–7 fit.
		/// </summary>
		public uint  cost_tp; 
		public uint  ldiff; 
		/// <summary>
		/// teaminfo starts as the empty string, and only tp 1 and 2 write it.
		/// </summary>
		public string  teaminfo = string.Empty; 
		/// <summary>
		/// cid is sent in 24 bits (up to 16,777,215). It is optional for tp 4 and written without a
		/// flag for tp 7, 8 and 10. sid takes the same 24 bits, only for tp 11.
		/// </summary>
		public uint  cid; 
		public uint  sid; 
		/// <summary>
		/// A null buy_enter_lvl means absent. When it is set, only its _bool is sent, as one bit
		/// after a true presence bit.
		/// </summary>
		public Variant  buy_enter_lvl; 
		/// <summary>
		/// back is written only for tp 4, ahead of the optional cid.
		/// </summary>
		public bool  back; 
		public c2s_create_team()
		{
			msg_type_ = 60120;
		}
		/// <summary>
		/// Builds the bit payload for the chosen tp, then frames it. For example, tp 7 with cid 5
		/// writes 4 bits of tp and 24 bits of cid, 28 bits in all.
		/// </summary>
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// With tp 0 this branch is skipped and bs stays empty, so the body is the id byte
			// alone. tp values with no branch below (6, 9, 12–15) send the 4-bit tp and nothing
			// else.
			if(tp > 0)
			{
				bs.write_uint(tp , 4); 
				// The reader has no tags, so the order inside a branch is the format: ltpid,
				// ldiff, teaminfo, then the cost_tp flag and the buy_enter_lvl flag.
				if(tp == 1 /*跟随组队*/ )
				{
					bs.write_uint(ltpid , 12); 
					bs.write_uint(ldiff , 8); 
					bs.write_str(teaminfo); 
					// Presence-bit pattern: a true bit followed by the value, or a single false
					// bit. A cost_tp of 4 becomes bit 1 followed by 100.
					if(cost_tp > 0)
					{
						bs.write_bool(true); 
						bs.write_uint(cost_tp , 3); 
					}
					else 
					{
						bs.write_bool(false); 
					}
					if(buy_enter_lvl != null)
					{
						bs.write_bool(true); 
						bs.write_bool(buy_enter_lvl._bool); 
					}
					else 
					{
						bs.write_bool(false); 
					}
				}
				else if(tp == 2 /*跨服组队*/ )
				{
					bs.write_uint(ltpid , 12); 
					bs.write_uint(ldiff , 8); 
					bs.write_str(teaminfo); 
					if(cost_tp > 0)
					{
						bs.write_bool(true); 
						bs.write_uint(cost_tp , 3); 
					}
					else 
					{
						bs.write_bool(false); 
					}
					if(buy_enter_lvl != null)
					{
						bs.write_bool(true); 
						bs.write_bool(buy_enter_lvl._bool); 
					}
					else 
					{
						bs.write_bool(false); 
					}
				}
				else if(tp == 3 /*匹配组队*/ )
				{
					bs.write_uint(ltpid , 12); 
					bs.write_uint(ldiff , 8); 
					if(cost_tp > 0)
					{
						bs.write_bool(true); 
						bs.write_uint(cost_tp , 3); 
					}
					else 
					{
						bs.write_bool(false); 
					}
					if(buy_enter_lvl != null)
					{
						bs.write_bool(true); 
						bs.write_bool(buy_enter_lvl._bool); 
					}
					else 
					{
						bs.write_bool(false); 
					}
				}
				else if(tp == 4 /*竞技场*/ )
				{
					// back comes first, then a flag, and cid only when cid is nonzero. A cid of 0
					// yields 4 + 1 + 1 = 6 bits.
					bs.write_bool(back); 
					if(cid > 0)
					{
						bs.write_bool(true); 
						bs.write_uint(cid , 24); 
					}
					else 
					{
						bs.write_bool(false); 
					}
				}
				else if(tp == 5 /*副本广播*/ )
				{
					bs.write_uint(ltpid , 12); 
					bs.write_uint(ldiff , 8); 
					if(cost_tp > 0)
					{
						bs.write_bool(true); 
						bs.write_uint(cost_tp , 3); 
					}
					else 
					{
						bs.write_bool(false); 
					}
					if(buy_enter_lvl != null)
					{
						bs.write_bool(true); 
						bs.write_bool(buy_enter_lvl._bool); 
					}
					else 
					{
						bs.write_bool(false); 
					}
				}
				else if(tp == 7 /*地下城*/ )
				{
					bs.write_uint(cid , 24); 
				}
				else if(tp == 8 /*天界试练*/ )
				{
					bs.write_uint(cid , 24); 
				}
				else if(tp == 10 /*无双演武*/ )
				{
					bs.write_uint(cid , 24); 
				}
				else if(tp == 11 /*恶魔城*/ )
				{
					bs.write_uint(sid , 24); 
				}
			}
			// The body is built in send_ms: one id byte, then the used bytes of bs.byte_ary.
			MemoryStream send_ms = new MemoryStream();
			// BitConverter.GetBytes gives the four bytes of an int in machine byte order, and only
			// the first is written. On a little-endian machine that byte is 120, which is
			// t_msg_type minus 60000, and the same holds for every class here.
			byte[] byteRandom = BitConverter.GetBytes(120);
			send_ms.Write(byteRandom, 0, 1);
			// get_byte_size limits the copy to the bytes the written bits occupy rather than the
			// whole backing array.
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			// The length passed to make_rpc_pkg_header is the body plus 2. A 4-byte bit payload
			// gives 1 + 4 + 2 = 7. The header, cast to ushort, goes into ms before the body.
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		/// <summary>
		/// Reassigns fields from buff in writebyte's order and returns this. Fields not reached
		/// keep their current values.
		/// </summary>
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// A tp 1 (a new team), 3 and 5 (a team copy), 4 (an answer) and 10 (to a teammate) are read whole; the
			// server reads no other tp's fields.
			tp = buff.read_uint(4);
			// For tp 4 this reverses the writing order: back first, then cid only after a true
			// presence bit.
			if (tp == 4)
			{
				back = buff.read_bool();
				if (buff.read_bool())
					cid = buff.read_uint(24);
			}
			else if (tp == 10)
			{
				cid = buff.read_uint(24);
			}
			else if (tp == 1 || tp == 3 || tp == 5)
			{
				ltpid = buff.read_uint(12);
				ldiff = buff.read_uint(8);
				// teaminfo is present only for tp 1, so for tp 3 and 5 the next bit after ldiff is
				// the cost_tp flag.
				if (tp == 1)
					teaminfo = buff.read_str();
				// A false flag leaves cost_tp or buy_enter_lvl unchanged rather than resetting it
				// to 0 or null.
				if (buff.read_bool())
					cost_tp = buff.read_uint(3);
				if (buff.read_bool())
					buy_enter_lvl = buff.read_bool();
			}
			return this;
		}
	}

	///<summary>
	///	c2s_join_team_req ‘申请加入队伍’ (消息Id = 60121)
	///</summary>
	[MessagePortalAttribute(60121)]
	public class c2s_join_team_req : Protocol_base
	{
		public const ushort t_msg_type = 60121;
		/// <summary>
		/// team_id is sent in 12 bits (0–4095).
		/// </summary>
		public uint  team_id; 
		public uint  ltpid; 
		public uint  ldiff; 
		public uint  cost_tp; 
		public Variant  buy_enter_lvl; 
		public c2s_join_team_req()
		{
			msg_type_ = 60121;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// The order is fixed: team_id, ltpid, ldiff, then cost_tp and buy_enter_lvl behind
			// presence bits. The shortest payload is 12 + 12 + 8 + 1 + 1 = 34 bits.
			bs.write_uint(team_id , 12); 
			bs.write_uint(ltpid , 12); 
			bs.write_uint(ldiff , 8); 
			// A cost_tp of 0 is sent as a single false bit, and on reading cost_tp keeps whatever
			// it held before.
			if(cost_tp > 0)
			{
				bs.write_bool(true); 
				bs.write_uint(cost_tp , 3); 
			}
			else 
			{
				bs.write_bool(false); 
			}
			if(buy_enter_lvl != null)
			{
				bs.write_bool(true); 
				bs.write_bool(buy_enter_lvl._bool); 
			}
			else 
			{
				bs.write_bool(false); 
			}
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(121);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		/// <summary>
		/// Reads the five values back in the order writebyte wrote them.
		/// </summary>
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			team_id = buff.read_uint(12);
			ltpid = buff.read_uint(12);
			ldiff = buff.read_uint(8);
			if (buff.read_bool())
				cost_tp = buff.read_uint(3);
			if (buff.read_bool())
				buy_enter_lvl = buff.read_bool();
			return this;
		}
	}

	///<summary>
	///	c2s_cancel_join_team_req ‘取消申请加入队伍’ (消息Id = 60122)
	///</summary>
	[MessagePortalAttribute(60122)]
	public class c2s_cancel_join_team_req : Protocol_base
	{
		public const ushort t_msg_type = 60122;
		/// <summary>
		/// team_id is sent in 12 bits, the only field.
		/// </summary>
		public uint  team_id; 
		public c2s_cancel_join_team_req()
		{
			msg_type_ = 60122;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			bs.write_uint(team_id , 12); 
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(122);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			// readbyte consumes nothing after the base call, so team_id keeps its current value.
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_cofirm_join_team_req ‘确认申请加入队伍’ (消息Id = 60123)
	///</summary>
	[MessagePortalAttribute(60123)]
	public class c2s_cofirm_join_team_req : Protocol_base
	{
		public const ushort t_msg_type = 60123;
		public uint  cid; 
		public bool  approved; 
		public c2s_cofirm_join_team_req()
		{
			msg_type_ = 60123;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// cid takes 24 bits and approved one more, 25 bits in all.
			bs.write_uint(cid , 24); 
			bs.write_bool(approved); 
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(123);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// Reads cid, then approved, matching writebyte.
			cid = buff.read_uint(24);
			approved = buff.read_bool();
			return this;
		}
	}

	///<summary>
	///	c2s_leave_team ‘离开队伍’ (消息Id = 60124)
	///</summary>
	[MessagePortalAttribute(60124)]
	public class c2s_leave_team : Protocol_base
	{
		public const ushort t_msg_type = 60124;
		public c2s_leave_team()
		{
			msg_type_ = 60124;
		}
		/// <summary>
		/// There are no fields, so bs stays empty, the body is the single id byte, and the length
		/// passed to the header is 1 + 0 + 2 = 3.
		/// </summary>
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(124);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_invite_join_team ‘邀请加入队伍’ (消息Id = 60125)
	///</summary>
	[MessagePortalAttribute(60125)]
	public class c2s_invite_join_team : Protocol_base
	{
		public const ushort t_msg_type = 60125;
		public uint  cid; 
		/// <summary>
		/// -9999999 marks ltpid and ldiff as not set. Any higher ltpid makes writebyte send both.
		/// </summary>
		public int ltpid = -9999999; 
		public int ldiff = -9999999; 
		public c2s_invite_join_team()
		{
			msg_type_ = 60125;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			bs.write_uint(cid , 24); 
			// The flag depends on ltpid alone. When it is set, ldiff is cast to uint and follows
			// ltpid's 12 bits in 8 bits.
			if(ltpid > -9999999)
			{
				bs.write_bool(true); 
				bs.write_uint((uint)ltpid , 12); 
				bs.write_uint((uint)ldiff , 8); 
			}
			else 
			{
				bs.write_bool(false); 
			}
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(125);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			// Without the flag, ltpid and ldiff keep their values, which on a fresh object are
			// -9999999.
			if (buff.read_bool())
			{
				// Reads of 12 and 8 bits fit in an int, so the casts keep the values, at most 4095
				// and 255.
				ltpid = (int)buff.read_uint(12);
				ldiff = (int)buff.read_uint(8);
			}
			return this;
		}
	}

	///<summary>
	///	c2s_cancel_invite_join_team ‘取消邀请加入队伍’ (消息Id = 60126)
	///</summary>
	[MessagePortalAttribute(60126)]
	public class c2s_cancel_invite_join_team : Protocol_base
	{
		public const ushort t_msg_type = 60126;
		public uint  cid; 
		public c2s_cancel_invite_join_team()
		{
			msg_type_ = 60126;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// cid is the whole payload, 24 bits.
			bs.write_uint(cid , 24); 
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(126);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			// Nothing is read back here, so cid keeps its current value.
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_cofirm_invite_join_team ‘确认邀请加入队伍’ (消息Id = 60127)
	///</summary>
	[MessagePortalAttribute(60127)]
	public class c2s_cofirm_invite_join_team : Protocol_base
	{
		public const ushort t_msg_type = 60127;
		public uint  cid; 
		public bool  cofirmed; 
		public c2s_cofirm_invite_join_team()
		{
			msg_type_ = 60127;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// cid takes 24 bits, followed by the cofirmed bit.
			bs.write_uint(cid , 24); 
			bs.write_bool(cofirmed); 
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(127);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			cofirmed = buff.read_bool();
			return this;
		}
	}

	///<summary>
	///	c2s_publish_team ‘发布队伍信息到聊天频道’ (消息Id = 60128)
	///</summary>
	[MessagePortalAttribute(60128)]
	public class c2s_publish_team : Protocol_base
	{
		public const ushort t_msg_type = 60128;
		/// <summary>
		/// pub is sent in 2 bits (0–3), always first.
		/// </summary>
		public uint  pub; 
		public uint  ltpid; 
		public uint  ldiff; 
		public string  teaminfo; 
		public c2s_publish_team()
		{
			msg_type_ = 60128;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			bs.write_uint(pub , 2); 
			// An ltpid of 0 counts as absent and leaves out ldiff too. Otherwise 12 + 8 bits
			// follow the flag.
			if(ltpid > 0)
			{
				bs.write_bool(true); 
				bs.write_uint(ltpid , 12); 
				bs.write_uint(ldiff , 8); 
			}
			else 
			{
				bs.write_bool(false); 
			}
			// teaminfo always comes last, with no presence bit.
			bs.write_str(teaminfo); 
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(128);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			pub = buff.read_uint(2);
			if (buff.read_bool())
			{
				ltpid = buff.read_uint(12);
				ldiff = buff.read_uint(8);
			}
			// The read order is pub, the optional ltpid and ldiff, then teaminfo.
			teaminfo = buff.read_str();
			return this;
		}
	}

	///<summary>
	///	c2s_kick_team_member ‘踢出队员’ (消息Id = 60129)
	///</summary>
	[MessagePortalAttribute(60129)]
	public class c2s_kick_team_member : Protocol_base
	{
		public const ushort t_msg_type = 60129;
		public uint  cid; 
		public c2s_kick_team_member()
		{
			msg_type_ = 60129;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// A 24-bit cid is the only field, and readbyte reads it back.
			bs.write_uint(cid , 24); 
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(129);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			return this;
		}
	}

	///<summary>
	///	c2s_change_team_leader ‘转移队长’ (消息Id = 60130)
	///</summary>
	[MessagePortalAttribute(60130)]
	public class c2s_change_team_leader : Protocol_base
	{
		public const ushort t_msg_type = 60130;
		public uint  cid; 
		public c2s_change_team_leader()
		{
			msg_type_ = 60130;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// As in c2s_kick_team_member, the body is one 24-bit cid, which readbyte restores.
			bs.write_uint(cid , 24); 
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(130);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			return this;
		}
	}

	///<summary>
	///	c2s_get_pubed_team ‘获取发布的队伍列表’ (消息Id = 60131)
	///</summary>
	[MessagePortalAttribute(60131)]
	public class c2s_get_pubed_team : Protocol_base
	{
		public const ushort t_msg_type = 60131;
		/// <summary>
		/// idx_begim and idx_end take 8 bits each, 0–255.
		/// </summary>
		public uint  idx_begim; 
		public uint  idx_end; 
		public uint  ltpid; 
		public uint  nearteam; 
		public c2s_get_pubed_team()
		{
			msg_type_ = 60131;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			bs.write_uint(idx_begim , 8); 
			bs.write_uint(idx_end , 8); 
			// An ltpid of 0 is sent as absent, and so is a nearteam of 0 below.
			if(ltpid > 0)
			{
				bs.write_bool(true); 
				bs.write_uint(ltpid , 12); 
			}
			else 
			{
				bs.write_bool(false); 
			}
			if(nearteam > 0)
			{
				bs.write_bool(true); 
				// nearteam gets a single bit after its flag, so only 0 and 1 fit.
				bs.write_uint(nearteam , 1); 
			}
			else 
			{
				bs.write_bool(false); 
			}
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(131);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			idx_begim = buff.read_uint(8);
			idx_end = buff.read_uint(8);
			// A false flag leaves ltpid or nearteam as it was.
			if (buff.read_bool())
				ltpid = buff.read_uint(12);
			if (buff.read_bool())
				nearteam = buff.read_uint(1);
			return this;
		}
	}

	///<summary>
	///	c2s_dismiss_team ‘解散队伍’ (消息Id = 60132)
	///</summary>
	[MessagePortalAttribute(60132)]
	public class c2s_dismiss_team : Protocol_base
	{
		public const ushort t_msg_type = 60132;
		public c2s_dismiss_team()
		{
			msg_type_ = 60132;
		}
		/// <summary>
		/// The body is empty, as in c2s_leave_team, so only the id byte and header go out.
		/// </summary>
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(132);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_team_roll_dpitm ‘滚装备之前投放的（确认/放弃）参与装备掷骰子’ (消息Id = 60133)
	///</summary>
	[MessagePortalAttribute(60133)]
	public class c2s_team_roll_dpitm : Protocol_base
	{
		public const ushort t_msg_type = 60133;
		public uint  id; 
		public bool  giveup; 
		public c2s_team_roll_dpitm()
		{
			msg_type_ = 60133;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// id takes 20 bits (0–1,048,575), and giveup one bit after it.
			bs.write_uint(id , 20); 
			bs.write_bool(giveup); 
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(133);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			// readbyte reads neither id nor giveup back.
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_get_member_info ‘（获取/刷新）队员信息’ (消息Id = 60134)
	///</summary>
	[MessagePortalAttribute(60134)]
	public class c2s_get_member_info : Protocol_base
	{
		public const ushort t_msg_type = 60134;
		public uint  cid; 
		public c2s_get_member_info()
		{
			msg_type_ = 60134;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// Only a nonzero cid writes anything: a true bit, then 24 bits. A cid of 0 writes no
			// bit at all, so the body is just the id byte.
			if(cid > 0)
			{
				bs.write_bool(true); 
				bs.write_uint(cid , 24); 
			}
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(134);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_room_operate ‘房间操作’ (消息Id = 60135)
	///</summary>
	[MessagePortalAttribute(60135)]
	public class c2s_room_operate : Protocol_base
	{
		public const ushort t_msg_type = 60135;
		/// <summary>
		/// tp is sent in 4 bits and room in 4 bits. par, rid and cid take 24 bits each, and bpt
		/// takes 32.
		/// </summary>
		public uint  tp; 
		public uint  room; 
		public uint  par; 
		public uint  rid; 
		public uint  cid; 
		public uint  bpt; 
		public string  passwdkey; 
		public bool  ready; 
		public c2s_room_operate()
		{
			msg_type_ = 60135;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// A tp of 0 leaves bs empty. A tp of 6 or 8–15 sends only the tp.
			if(tp > 0)
			{
				bs.write_uint(tp , 4); 
				// tp 1 and 3 share a layout: room, then par behind a presence bit.
				if(tp == 1 /*创建房间*/ )
				{
					bs.write_uint(room , 4); 
					if(par > 0)
					{
						bs.write_bool(true); 
						bs.write_uint(par , 24); 
					}
					else 
					{
						bs.write_bool(false); 
					}
				}
				else if(tp == 2 /*进入房间*/ )
				{
					// For tp 2, rid and cid are both optional, each with its own presence bit.
					// With both at 0 the payload is 4 + 1 + 1 = 6 bits.
					if(rid > 0)
					{
						bs.write_bool(true); 
						bs.write_uint(rid , 24); 
					}
					else 
					{
						bs.write_bool(false); 
					}
					if(cid > 0)
					{
						bs.write_bool(true); 
						bs.write_uint(cid , 24); 
					}
					else 
					{
						bs.write_bool(false); 
					}
				}
				else if(tp == 3 /*快速开始*/ )
				{
					bs.write_uint(room , 4); 
					if(par > 0)
					{
						bs.write_bool(true); 
						bs.write_uint(par , 24); 
					}
					else 
					{
						bs.write_bool(false); 
					}
				}
				else if(tp == 4 /*创建属于房间(专家模式)*/ )
				{
					// bpt is sent in all 32 bits after its flag, and a bpt of 0 counts as absent.
					if(bpt > 0)
					{
						bs.write_bool(true); 
						bs.write_uint(bpt , 32); 
					}
					else 
					{
						bs.write_bool(false); 
					}
					// The passwdkey flag follows ExtensionMethods.IsNullOrEmpty. A key that passes
					// goes after a true bit.
					if(!ExtensionMethods.IsNullOrEmpty(passwdkey))
					{
						bs.write_bool(true); 
						bs.write_str(passwdkey); 
					}
					else 
					{
						bs.write_bool(false); 
					}
				}
				else if(tp == 5 /*加入专家模式*/ )
				{
					// tp 5 writes rid and passwdkey with no presence flags.
					bs.write_uint(rid , 24); 
					bs.write_str(passwdkey); 
				}
				else if(tp == 7 /*准备战斗*/ )
				{
					// tp 7 carries only tp and the ready bit, 5 bits.
					bs.write_bool(ready); 
				}
			}
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(135);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			// Nothing is read back, so every field keeps its value.
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_trade_req ‘发起交易’ (消息Id = 60140)
	///</summary>
	[MessagePortalAttribute(60140)]
	public class c2s_trade_req : Protocol_base
	{
		public const ushort t_msg_type = 60140;
		public uint  cid; 
		public c2s_trade_req()
		{
			msg_type_ = 60140;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// cid is the only field, 24 bits, and readbyte restores it.
			bs.write_uint(cid , 24); 
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(140);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			return this;
		}
	}

	///<summary>
	///	c2s_trade_req_confirm ‘交易邀请的回应’ (消息Id = 60142)
	///</summary>
	[MessagePortalAttribute(60142)]
	public class c2s_trade_req_confirm : Protocol_base
	{
		public const ushort t_msg_type = 60142;
		public uint  cid; 
		public bool  confirm; 
		public c2s_trade_req_confirm()
		{
			msg_type_ = 60142;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// cid comes first in 24 bits, then the confirm bit.
			bs.write_uint(cid , 24); 
			bs.write_bool(confirm); 
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(142);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			confirm = buff.read_bool();
			return this;
		}
	}

	///<summary>
	///	c2s_cancel_trade ‘取消交易’ (消息Id = 60143)
	///</summary>
	[MessagePortalAttribute(60143)]
	public class c2s_cancel_trade : Protocol_base
	{
		public const ushort t_msg_type = 60143;
		public c2s_cancel_trade()
		{
			msg_type_ = 60143;
		}
		/// <summary>
		/// The body is only the id byte, with no fields.
		/// </summary>
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(143);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_trade_add_itm ‘新增交易物品’ (消息Id = 60144)
	///</summary>
	[MessagePortalAttribute(60144)]
	public class c2s_trade_add_itm : Protocol_base
	{
		public const ushort t_msg_type = 60144;
		/// <summary>
		/// -9999999 marks gold as not set. Any larger value is cast to uint and sent in 32 bits.
		/// </summary>
		public int gold = -9999999; 
		/// <summary>
		/// A null addids means absent. A list, even an empty one, is sent with its count.
		/// </summary>
		public List<uint> addids; 
		public c2s_trade_add_itm()
		{
			msg_type_ = 60144;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			if(gold > -9999999)
			{
				bs.write_bool(true); 
				bs.write_uint((uint)gold , 32); 
			}
			else 
			{
				bs.write_bool(false); 
			}
			if(addids != null)
			{
				bs.write_bool(true); 
				// The count goes in 7 bits (0–127), then 32 bits per id. Three ids take 1 + 7 + 96
				// = 104 bits.
				bs.write_uint((uint)addids.Count , 7); 
				for(int i_1 = 0;i_1 < addids.Count; ++i_1)
				{
					bs.write_uint(addids[i_1] , 32); 
				}
			}
			else 
			{
				bs.write_bool(false); 
			}
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(144);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
				gold = (int)buff.read_uint(32);
			if (buff.read_bool())
			{
				// A true flag always creates a new list, which is empty when the count is 0, so
				// null and empty stay distinct after a round trip.
				addids = new List<uint>();
				// The loop counts n down from the 7-bit count and reads one 32-bit id per pass.
				for (uint n = buff.read_uint(7); n > 0; n--)
					addids.Add(buff.read_uint(32));
			}
			return this;
		}
	}

	///<summary>
	///	c2s_trade_lock ‘交易锁定’ (消息Id = 60145)
	///</summary>
	[MessagePortalAttribute(60145)]
	public class c2s_trade_lock : Protocol_base
	{
		public const ushort t_msg_type = 60145;
		public c2s_trade_lock()
		{
			msg_type_ = 60145;
		}
		/// <summary>
		/// There are no fields, so the body is just the id byte.
		/// </summary>
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(145);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_trade_done ‘交易完成’ (消息Id = 60147)
	///</summary>
	[MessagePortalAttribute(60147)]
	public class c2s_trade_done : Protocol_base
	{
		public const ushort t_msg_type = 60147;
		public c2s_trade_done()
		{
			msg_type_ = 60147;
		}
		/// <summary>
		/// Likewise empty, so only the id byte and header are sent.
		/// </summary>
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(147);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_trade_rmv_itm ‘移除交易物品’ (消息Id = 60148)
	///</summary>
	[MessagePortalAttribute(60148)]
	public class c2s_trade_rmv_itm : Protocol_base
	{
		public const ushort t_msg_type = 60148;
		public List<uint> rmvids; 
		public c2s_trade_rmv_itm()
		{
			msg_type_ = 60148;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			// Same layout as addids in c2s_trade_add_itm: a flag, a 7-bit count, then 32 bits per
			// id.
			if(rmvids != null)
			{
				bs.write_bool(true); 
				bs.write_uint((uint)rmvids.Count , 7); 
				for(int i_1 = 0;i_1 < rmvids.Count; ++i_1)
				{
					bs.write_uint(rmvids[i_1] , 32); 
				}
			}
			else 
			{
				bs.write_bool(false); 
			}
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(148);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// A false flag leaves rmvids as it was. A true one replaces it with a new list read
			// the same way as addids.
			if (buff.read_bool())
			{
				rmvids = new List<uint>();
				for (uint n = buff.read_uint(7); n > 0; n--)
					rmvids.Add(buff.read_uint(32));
			}
			return this;
		}
	}

	///<summary>
	///	c2s_commit_conf ‘提交系统设置’ (消息Id = 60150)
	///</summary>
	[MessagePortalAttribute(60150)]
	public class c2s_commit_conf : Protocol_base
	{
		public const ushort t_msg_type = 60150;
		/// <summary>
		/// Each quickbar entry goes out as 8 + 4 + 32 + 16 = 60 bits.
		/// </summary>
		public List<msg_quickbar> quickbar; 
		public c2s_commit_conf()
		{
			msg_type_ = 60150;
		}
		public override byte[] writebyte()
		{
			base.writebyte();
			var bs = new BitsArray();
			var quickbar_Length = quickbar != null ? quickbar.Count : 0;
			int quickbar_i = 0; 
			msg_quickbar temp_1;
			// A null quickbar writes nothing, neither flag nor count, so the body is only the id
			// byte. A non-null list first writes its count in 8 bits (0–255).
			if(quickbar != null)
			{
				bs.write_uint((uint)quickbar_Length , 8); 
				for(quickbar_i = 0;quickbar_i < quickbar_Length; ++quickbar_i)
				{
					temp_1 = quickbar[quickbar_i];
					// Each entry is written as pos, linktp, id, tpid, in that order. Two entries
					// take 8 + 120 = 128 bits.
					bs.write_uint(temp_1.pos , 8); 
					bs.write_uint(temp_1.linktp , 4); 
					bs.write_uint(temp_1.id , 32); 
					bs.write_uint(temp_1.tpid , 16); 
				}
			}
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(150);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			// quickbar is not read back, so it keeps its current value.
			base.readbyte(buff);
			return this;
		}
	}

	///<summary>
	///	c2s_get_conf ‘获取系统设置’ (消息Id = 60151)
	///</summary>
	[MessagePortalAttribute(60151)]
	public class c2s_get_conf : Protocol_base
	{
		public const ushort t_msg_type = 60151;
		public c2s_get_conf()
		{
			msg_type_ = 60151;
		}
		public override byte[] writebyte()
		{
			// Empty body, as with c2s_leave_team and c2s_dismiss_team.
			base.writebyte();
			var bs = new BitsArray();
			MemoryStream send_ms = new MemoryStream();
			byte[] byteRandom = BitConverter.GetBytes(151);
			send_ms.Write(byteRandom, 0, 1);
			send_ms.Write(bs.byte_ary, 0, (int)bs.get_byte_size());
			byteRandom = send_ms.ToArray();
			this.ms.WriteBytes((ushort)make_rpc_pkg_header((uint)byteRandom.Length+2, 0));
			this.ms.WriteBytes(byteRandom);
			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			return this;
		}
	}
}
