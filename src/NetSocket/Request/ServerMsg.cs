/*
 * Builds client-to-server request packets, one class per message number; each class's
 * MessagePortalAttribute, t_msg_type constant and constructor all carry the same number. Every
 * writebyte calls base.writebyte and then packs the fields into a BitsArray in a fixed bit order.
 * It puts a one-byte command code in front of those bytes; the code is the message number minus
 * 60000, so 60012 gives 12. That body then goes into the inherited ms stream after a UInt16 header
 * from make_rpc_pkg_header, and the stream's bytes are returned. Optional int fields use -9999999
 * as the absent marker and optional Variant fields use null, and a presence bit comes before each
 * optional value on the wire.
 */
using System;
using System.Collections.Generic;
using NetSocket;


namespace NetSocket.Request
{
	/// <summary>
	/// Travel request: itmtpid and tp are always sent, and tp then decides which other fields
	/// follow. Renumbering it means changing the attribute, t_msg_type, the constructor and the
	/// command byte together.
	/// </summary>
	[MessagePortalAttribute(60012)]
	public class c2s_goto_map:Protocol_base
	{
		public const UInt16 t_msg_type = 60012;
		/// <summary>
		/// Packed into 16 bits, so only values 0 to 65535 cross the wire.
		/// </summary>
		public uint itmtpid;	// 传送道具id(从(客户端|服务器)相应道具配置表中读出),用于计算（寻路|传送）费用(固定值)
		/// <summary>
		/// Packed into 2 bits (0 to 3); the switch in writebyte uses it to pick which extra fields
		/// are appended.
		/// </summary>
		public uint tp;	// flag，， 0xb00 = 寻路前往指定npc, 0xb01 = 传送, 0xb10 = 魔王体验装置, 0xb11 = 未知地域
		public uint map_id;	// flag = 1, 0xb01 = 传送,所传送的地图
		public uint npcid;	// tp = 0xb00, 寻路前往指定npc
		public uint misid;	// tp = 0xb10, 魔王体验装置指定任务
		public uint x;	// FLAG = [0xb00，0xb01，0xb10] X坐标
		public uint y;	// FLAG = [0xb00，0xb01，0xb10] Y坐标
		/// <summary>
		/// Written only in the tp 3 branch, after misid, x and y, as the last item of the message.
		/// </summary>
		public string goal;	// == 0xb10, 魔王体验装置使用，实际上它包含了npcid，(客户端|服务器)要判断地图上是否有npc，没有的话就不执行前往并返回错误提示

		public c2s_goto_map()
		{
			msg_type_ = 60012;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			// Example layout for tp 1: itmtpid 16 bits, tp 2 bits, map_id 12, x 8, y 8, giving 46
			// bits before the command byte is put in front.
			BitsArray ba = new BitsArray();
			ba.write_uint(itmtpid, 16);	// 传送道具id(从(客户端|服务器)相应道具配置表中读出),用于计算（寻路|传送）费用
			ba.write_uint(tp, 2);	// flag，， 0xb00 = 寻路前往指定npc, 0xb01 = 传送, 0xb10 = 魔王体验装置, 0xb11 = 未知地域
			// tp 0 falls to default and adds nothing, so that message carries only itmtpid and tp.
			switch(tp)
			{
				case 1:
					ba.write_uint(map_id, 12);	// flag = 1, 0xb01 = 传送,所传送的地图
					ba.write_uint(x, 8);	// FLAG = [0xb00，0xb01，0xb10] X坐标
					ba.write_uint(y, 8);	// FLAG = [0xb00，0xb01，0xb10] Y坐标
					break;
				case 2:
					ba.write_uint(npcid, 16);	// tp = 0xb00, 寻路前往指定npc
					ba.write_uint(x, 8);	// FLAG = [0xb00，0xb01，0xb10] X坐标
					ba.write_uint(y, 8);	// FLAG = [0xb00，0xb01，0xb10] Y坐标
					break;
				case 3:
					ba.write_uint(misid, 16);	// tp = 0xb10, 魔王体验装置指定任务
					ba.write_uint(x, 8);	// FLAG = [0xb00，0xb01，0xb10] X坐标
					ba.write_uint(y, 8);	// FLAG = [0xb00，0xb01，0xb10] Y坐标
					ba.write_str(goal);	// == 0xb10, 魔王体验装置使用，实际上它包含了npcid，(客户端|服务器)要判断地图上是否有npc，没有的话就不执行前往并返回错误提示
					break;
				case 4:
					ba.write_uint(map_id, 12);	// flag = 1, 0xb01 = 传送,所传送的地图
					ba.write_uint(x, 8);	// FLAG = [0xb00，0xb01，0xb10] X坐标
					ba.write_uint(y, 8);	// FLAG = [0xb00，0xb01，0xb10] Y坐标
					break;
				default:
					break;
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			// BitConverter.GetBytes(12) yields four bytes in machine byte order, and only the
			// first is written; on little-endian machines that byte is 12.
			stream.Write(BitConverter.GetBytes(12), 0, 1);
			// Copies only the number of bytes the BitsArray reports through get_byte_size, not the
			// whole byte_ary.
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			// The length given to make_rpc_pkg_header is the body length plus 2. For example, a
			// 3-byte body passes 5. The result is cast to UInt16 before it is written ahead of the
			// body.
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		/// <summary>
		/// Only the base class reads anything here; the fields of this message keep their current
		/// values.
		/// </summary>
		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	/// <summary>
	/// Asks to gather a single entity identified by to_iid.
	/// </summary>
	[MessagePortalAttribute(60013)]
	public class c2s_collect_itm:Protocol_base
	{
		public const UInt16 t_msg_type = 60013;
		/// <summary>
		/// Sent in 12 bits, so only ids 0 to 4095 round-trip.
		/// </summary>
		public uint to_iid;	// 采集物实体ID

		public c2s_collect_itm()
		{
			msg_type_ = 60013;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			ba.write_uint(to_iid, 12);	// 采集物实体ID
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(13), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	//区域采集
	[MessagePortalAttribute(60014)]
	public class c2s_collect_area_itm:Protocol_base
	{
		public const UInt16 t_msg_type = 60014;	//区域采集
		/// <summary>
		/// Sent in 8 bits, range 0 to 255.
		/// </summary>
		public uint area_id;	// 区域ID，拉框ID

		public c2s_collect_area_itm()
		{
			msg_type_ = 60014;	//区域采集
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			ba.write_uint(area_id, 8);	// 区域ID，拉框ID
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(14), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60018)]
	public class c2s_rmv_bstate:Protocol_base
	{
		public const UInt16 t_msg_type = 60018;

		public c2s_rmv_bstate()
		{
			msg_type_ = 60018;
		}

		/// <summary>
		/// Has no fields, so the body is the command byte 18 plus whatever size the unused
		/// BitsArray reports.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(18), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60019)]
	public class c2s_npc_trans:Protocol_base
	{
		public const UInt16 t_msg_type = 60019;

		public c2s_npc_trans()
		{
			msg_type_ = 60019;
		}

		/// <summary>
		/// Also fieldless; the same shape as 60018 but with command byte 19.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(19), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60020)]
	public class c2s_get_wrdboss_respawntm:Protocol_base
	{
		public const UInt16 t_msg_type = 60020;
		/// <summary>
		/// Optional. Null sends a single false bit; otherwise a true bit is followed by the
		/// Variant's _bool, so only a boolean reaches the wire.
		/// </summary>
		public Cross.Variant bslvl;	// 几级世界boss

		public c2s_get_wrdboss_respawntm()
		{
			msg_type_ = 60020;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			// Example: a Variant holding true gives the bits 1,1, while null gives the single bit
			// 0.
			if(bslvl != null)
			{
				ba.write_bool(true);
				ba.write_bool(bslvl._bool);	// 几级世界boss
			}
			else
				ba.write_bool(false);

			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(20), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60021)]
	public class c2s_respawn:Protocol_base
	{
		public const UInt16 t_msg_type = 60021;
		public uint itmtp;	// 消耗道具ID
		/// <summary>
		/// -9999999 means absent. Any larger value is sent after a true presence bit in 3 bits, so
		/// only 0 to 7 round-trip.
		/// </summary>
		public int type = -9999999;	// == 2 原地复活

		public c2s_respawn()
		{
			msg_type_ = 60021;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			ba.write_uint(itmtp, 16);	// 消耗道具ID
			// Example: type 2 writes presence bit 1 and then 010; the default value writes only a
			// 0.
			if(type > -9999999)
			{
				ba.write_bool(true);
				ba.write_uint((uint)type, 3);	// == 2 原地复活
			}
			else
				ba.write_bool(false);

			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(21), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		/// <summary>
		/// Reads itmtp and then the optional type in the order writebyte wrote them. When the
		/// presence bit is false, type keeps whatever value it already had.
		/// </summary>
		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			itmtp = buff.read_uint(16);
			if (buff.read_bool())
				type = (int)buff.read_uint(3);
			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60022)]
	public class c2s_fetch_itm_card:Protocol_base
	{
		public const UInt16 t_msg_type = 60022;
		public string cardid;	// 道具card id

		public c2s_fetch_itm_card()
		{
			msg_type_ = 60022;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			// The whole payload is this one string; readbyte gets it back with read_str.
			ba.write_str(cardid);	// 道具card id
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(22), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			cardid = buff.read_str();
			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60023)]
	public class c2s_get_itmcards:Protocol_base
	{
		public const UInt16 t_msg_type = 60023;
		/// <summary>
		/// Optional list. Null sends one false bit; otherwise a true bit, an 8-bit count and then
		/// each entry in 10 bits (0 to 1023).
		/// </summary>
		public List<uint> awdtps;	// 领取奖励类型：0x000 全部领取；

		public c2s_get_itmcards()
		{
			msg_type_ = 60023;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			if (awdtps != null)
			{
				ba.write_bool(true);
				// The count uses 8 bits, so at most 255 entries round-trip. Example: the list
				// [1,2] takes 1 + 8 + 20 = 29 bits.
				int i_awdtpsmaxlen = awdtps.Count;
				int j_awdtpsmaxlen = 0;
				ba.write_uint((uint)i_awdtpsmaxlen, 8);	// 领取奖励类型：0x000 全部领取；
				for (j_awdtpsmaxlen = 0; j_awdtpsmaxlen < i_awdtpsmaxlen; j_awdtpsmaxlen += 1)
				{
					ba.write_uint(awdtps[j_awdtpsmaxlen], 10);	// 领取奖励类型：0x000 全部领取；
				}
			}
			else
				ba.write_bool(false);

			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(23), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// Cleared first so that a false presence bit leaves the list null instead of keeping
			// an earlier list.
			awdtps = null;
			if (buff.read_bool())
			{
				awdtps = new List<uint>();
				// Counts down from the length it reads; a count of 0 gives an empty list that is
				// not null.
				for (uint n = buff.read_uint(8); n > 0; n--)
					awdtps.Add(buff.read_uint(10));
			}
			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60024)]
	public class c2s_get_plylvl_prize:Protocol_base
	{
		public const UInt16 t_msg_type = 60024;

		public c2s_get_plylvl_prize()
		{
			msg_type_ = 60024;
		}

		/// <summary>
		/// Fieldless request carrying only command byte 24.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(24), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60030)]
	public class c2s_set_sprite_invisible:Protocol_base
	{
		public const UInt16 t_msg_type = 60030;
		/// <summary>
		/// Sent in 8 bits, so any value 0 to 255 is accepted on the wire.
		/// </summary>
		public uint hide;	// 隐身 1 隐身,0 显示

		public c2s_set_sprite_invisible()
		{
			msg_type_ = 60030;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			ba.write_uint(hide, 8);	// 隐身 1 隐身,0 显示
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(30), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60033)]
	public class c2s_trans_repo_itm:Protocol_base
	{
		public const UInt16 t_msg_type = 60033;
		public uint item_id;	// 道具ID
		public uint npcid;	// NPCID
		public uint direct;	// 方向 0 从玩家包裹到仓库, 1 从仓库到背包
		/// <summary>
		/// -9999999 means absent. A present value is sent in 1 bit, so only 0 or 1 round-trip.
		/// </summary>
		public int repotp = -9999999;	// 仓库类型 0 普通仓库, 1 结义仓库

		public c2s_trans_repo_itm()
		{
			msg_type_ = 60033;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			// Layout: item_id 32 bits, npcid 16 and direct 1, then a presence bit and an optional
			// 1-bit repotp, 50 or 51 bits in all.
			BitsArray ba = new BitsArray();
			ba.write_uint(item_id, 32);	// 道具ID
			ba.write_uint(npcid, 16);	// NPCID
			ba.write_uint(direct, 1);	// 方向 0 从玩家包裹到仓库, 1 从仓库到背包
			if(repotp > -9999999)
			{
				ba.write_bool(true);
				ba.write_uint((uint)repotp, 1);	// 仓库类型 0 普通仓库, 1 结义仓库
			}
			else
				ba.write_bool(false);

			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(33), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			item_id = buff.read_uint(32);
			npcid = buff.read_uint(16);
			direct = buff.read_uint(1);
			// Writes the marker back when the presence bit is false, so a reused instance does not
			// keep an older repotp.
			repotp = buff.read_bool() ? (int)buff.read_uint(1) : -9999999;
			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60034)]
	public class c2s_set_cur_archive:Protocol_base
	{
		public const UInt16 t_msg_type = 60034;
		public uint archiveid;	// 存档id
		/// <summary>
		/// Optional; null means absent. readbyte builds a new Variant from the decoded bit when it
		/// is present and otherwise leaves the field unchanged.
		/// </summary>
		public Cross.Variant is_active;	// 激活存档

		public c2s_set_cur_archive()
		{
			msg_type_ = 60034;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			// Sent in 10 bits, range 0 to 1023.
			ba.write_uint(archiveid, 10);	// 存档id
			if(is_active != null)
			{
				ba.write_bool(true);
				ba.write_bool(is_active._bool);	// 激活存档
			}
			else
				ba.write_bool(false);

			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(34), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			archiveid = buff.read_uint(10);
			if (buff.read_bool())
				is_active = new Cross.Variant(buff.read_bool());
			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60035)]
	public class c2s_get_archives_res:Protocol_base
	{
		public const UInt16 t_msg_type = 60035;
		/// <summary>
		/// Sent in 1 bit after a presence bit; readbyte does not decode it back.
		/// </summary>
		public int rnkach = -9999999;	// 排行榜0，成就1

		public c2s_get_archives_res()
		{
			msg_type_ = 60035;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			if(rnkach > -9999999)
			{
				ba.write_bool(true);
				ba.write_uint((uint)rnkach, 1);	// 排行榜0，成就1
			}
			else
				ba.write_bool(false);

			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(35), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	//OL活动
	[MessagePortalAttribute(60036)]
	public class c2s_get_olawd:Protocol_base
	{
		public const UInt16 t_msg_type = 60036;	//OL活动

		public c2s_get_olawd()
		{
			msg_type_ = 60036;	//OL活动
		}

		/// <summary>
		/// Fieldless request carrying only command byte 36.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(36), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60037)]
	public class c2s_mod_pkg_spc:Protocol_base
	{
		public const UInt16 t_msg_type = 60037;
		public uint maxi_add;	// 0表示进阶物品， 1表示金币， 2表示绑钻，3表示声望
		public uint pkg_tp;	// 表示了包裹大小的模式	1 小包，2 中包，3 大包(配置表)

		public c2s_mod_pkg_spc()
		{
			msg_type_ = 60037;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			// Layout: maxi_add in 8 bits, then pkg_tp in 2 bits (0 to 3), 10 bits in all.
			BitsArray ba = new BitsArray();
			ba.write_uint(maxi_add, 8);	// 0表示进阶物品， 1表示金币， 2表示绑钻，3表示声望
			ba.write_uint(pkg_tp, 2);	// 表示了包裹大小的模式	1 小包，2 中包，3 大包(配置表)
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(37), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60038)]
	public class c2s_repair_wpn:Protocol_base
	{
		public const UInt16 t_msg_type = 60038;

		public c2s_repair_wpn()
		{
			msg_type_ = 60038;
		}

		/// <summary>
		/// Fieldless; the same shape as the other empty requests, with command byte 38.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(38), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60039)]
	public class c2s_repair_eqp_dura:Protocol_base
	{
		public const UInt16 t_msg_type = 60039;

		public c2s_repair_eqp_dura()
		{
			msg_type_ = 60039;
		}

		/// <summary>
		/// Fieldless; the same shape as the other empty requests, with command byte 39.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(39), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60042)]
	public class c2s_get_gmis:Protocol_base
	{
		public const UInt16 t_msg_type = 60042;

		public c2s_get_gmis()
		{
			msg_type_ = 60042;
		}

		/// <summary>
		/// Fieldless; the same shape as the other empty requests, with command byte 42.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(42), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60043)]
	public class c2s_fetch_gmis_awd:Protocol_base
	{
		public const UInt16 t_msg_type = 60043;
		public uint gmisid;	// 七日活动id
		/// <summary>
		/// Acts as the presence bit for vip. When false, a single false bit is sent and vip is
		/// ignored.
		/// </summary>
		public bool vip_flag;
		public bool vip;	// 特殊任务vip

		public c2s_fetch_gmis_awd()
		{
			msg_type_ = 60043;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			// Sent in 8 bits, range 0 to 255.
			ba.write_uint(gmisid, 8);	// 七日活动id
			if(vip_flag)
			{
				ba.write_bool(true);
				ba.write_bool(vip);	// 特殊任务vip
			}
			else
				ba.write_bool(false);

			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(43), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60044)]
	public class c2s_get_ol_tm:Protocol_base
	{
		public const UInt16 t_msg_type = 60044;
		public uint tp;	// 0离线时长
		/// <summary>
		/// -9999999 means absent. A present value is sent in 20 bits, 0 to 1048575.
		/// </summary>
		public int ofl_tm = -9999999;	// 离线时长命令；
		/// <summary>
		/// -9999999 means absent. A present value is sent in 2 bits, 0 to 3.
		/// </summary>
		public int oltm_awd = -9999999;	// 时长奖励领取命令

		public c2s_get_ol_tm()
		{
			msg_type_ = 60044;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			// Layout: tp in 3 bits, then each optional field with its own presence bit. Example:
			// only oltm_awd = 1 set gives tp, 0, 1, 01, which is 8 bits.
			ba.write_uint(tp, 3);	// 0离线时长
			if(ofl_tm > -9999999)
			{
				ba.write_bool(true);
				ba.write_uint((uint)ofl_tm, 20);	// 离线时长命令；
			}
			else
				ba.write_bool(false);

			if(oltm_awd > -9999999)
			{
				ba.write_bool(true);
				ba.write_uint((uint)oltm_awd, 2);	// 时长奖励领取命令
			}
			else
				ba.write_bool(false);

			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(44), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// In writebyte's form.
			tp = buff.read_uint(3);
			// Each presence bit is read before its value. Fields whose bit is false keep their
			// current values.
			if(buff.read_bool())
				ofl_tm = (int)buff.read_uint(20);
			if(buff.read_bool())
				oltm_awd = (int)buff.read_uint(2);
			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60045)]
	public class c2s_get_ract:Protocol_base
	{
		public const UInt16 t_msg_type = 60045;
		public uint ractid;	// 活动id
		public uint begin_idx;	// tp == 3
		public uint end_idx;	// tp == 3
		public uint awdid;	// 领取奖励的唯一ID
		public uint tid;	// tp == 7 or 13
		/// <summary>
		/// Unlike the other optional ints, tp has no presence bit. When set it is written directly
		/// in 5 bits (0 to 31) and decides which extra fields follow.
		/// </summary>
		public int tp = -9999999;	// 子协议类型

		public c2s_get_ract()
		{
			msg_type_ = 60045;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			ba.write_uint(ractid, 16);	// 活动id
			// Branch table: 3 adds begin_idx and end_idx in 8 bits each; 5 adds awdid in 5 bits; 7
			// adds tid in 4 bits and then awdid; 11 and 15 add awdid; 13 adds tid only. Any other
			// value adds nothing.
			if(tp > -9999999)
			{
				ba.write_uint((uint)tp, 5);	// 子协议类型
				if (tp == 3)
				{
					ba.write_uint(begin_idx, 8);	// tp == 3
					ba.write_uint(end_idx, 8);	// tp == 3
				}
				else if (tp == 5)
				{
					ba.write_uint(awdid, 5);
				}
				else if (tp == 7)
				{
					ba.write_uint(tid, 4);	// tp == 7 or 13
					ba.write_uint(awdid, 5);
				}
				else if (tp == 11)
				{
					ba.write_uint(awdid, 5);
				}
				else if (tp == 13)
				{
					ba.write_uint(tid, 4);	// tp == 7 or 13
				}
				else if (tp == 15)
				{
					ba.write_uint(awdid, 5);
				}
			}
			else
			{
				// With tp left at the marker, only ractid is sent, and a trace entry records
				// command 45 and the tp value.
				DebugTrace.add(2, "c2s subtp err cmd[" + 45.ToString() + "] tp[" + tp.ToString() + "]");
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(45), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			ractid = buff.read_uint(16);
			// With no presence bit, the reader decides whether tp was sent by checking that at
			// least 5 unread bits remain after ractid. Example: tp 7 makes 16 + 5 + 4 + 5 = 30
			// bits.
			if (buff.read_bits_available() >= 5)
			{
				tp = (int)buff.read_uint(5);
				if (tp == 3)
				{
					begin_idx = buff.read_uint(8);
					end_idx = buff.read_uint(8);
				}
				else if (tp == 5 || tp == 11 || tp == 15)
				{
					awdid = buff.read_uint(5);
				}
				else if (tp == 7 || tp == 13)
				{
					tid = buff.read_uint(4);
					// tp 13 shares the tid branch but carries no awdid, so only tp 7 reads the
					// extra 5 bits.
					if (tp == 7)
						awdid = buff.read_uint(5);
				}
			}
			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60046)]
	public class c2s_get_vip:Protocol_base
	{
		public const UInt16 t_msg_type = 60046;
		public uint lmawd_id;	// 领取累计奖励时传
		/// <summary>
		/// -9999999 means absent. A present value is sent in 2 bits after a presence bit.
		/// </summary>
		public int awdtp = -9999999;	// 月累计
		/// <summary>
		/// -9999999 means absent. A present value is sent in 3 bits, so only 0 to 7 round-trip.
		/// </summary>
		public int lvl = -9999999;	// 普通vip，领vip等级奖励传vip等级，１～６
		public int pvip_awdtp = -9999999;	// 尊贵vip奖励

		public c2s_get_vip()
		{
			msg_type_ = 60046;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			if(awdtp > -9999999)
			{
				ba.write_bool(true);
				ba.write_uint((uint)awdtp, 2);	// 月累计
			}
			else
				ba.write_bool(false);

			if(lvl > -9999999)
			{
				ba.write_bool(true);
				ba.write_uint((uint)lvl, 3);	// 普通vip，领vip等级奖励传vip等级，１～６
			}
			else
				ba.write_bool(false);

			// lmawd_id is written only inside the present branch and only when pvip_awdtp is 1.
			// Example: with only pvip_awdtp = 1 set, the bits are 0, 0, 1, 001 and then 16 bits of
			// lmawd_id, 22 bits in all.
			if(pvip_awdtp > -9999999)
			{
				ba.write_bool(true);
				ba.write_uint((uint)pvip_awdtp, 3);	// 尊贵vip奖励
				if(pvip_awdtp == 1)
				{
					ba.write_uint(lmawd_id, 16);	// 领取累计奖励时传
				}
			}
			else
				ba.write_bool(false);

			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(46), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		/// <summary>
		/// Only the base class reads anything; none of the vip fields are decoded back.
		/// </summary>
		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60048)]
	public class c2s_wh:Protocol_base
	{
		public const UInt16 t_msg_type = 60048;

		public c2s_wh()
		{
			msg_type_ = 60048;
		}

		/// <summary>
		/// Fieldless request carrying only command byte 48.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(48), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60049)]
	public class c2s_get_line_info:Protocol_base
	{
		public const UInt16 t_msg_type = 60049;

		public c2s_get_line_info()
		{
			msg_type_ = 60049;
		}

		/// <summary>
		/// Fieldless request carrying only command byte 49.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(49), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	//批量获取玩家展示信息（客户端请求）
	[MessagePortalAttribute(60051)]
	public class c2s_get_player_show_info:Protocol_base
	{
		public const UInt16 t_msg_type = 60051;	//批量获取玩家展示信息（客户端请求）
		/// <summary>
		/// Has no presence bit, so cidary must be non-null before writebyte reads its Count.
		/// </summary>
		public List<uint> cidary;	// CID数组

		public c2s_get_player_show_info()
		{
			msg_type_ = 60051;	//批量获取玩家展示信息（客户端请求）
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			int i_cidarymaxlen = cidary.Count;
			int j_cidarymaxlen = 0;
			// The count takes 7 bits (0 to 127) and each CID takes 24 bits. Example: three CIDs
			// take 7 + 72 = 79 bits.
			ba.write_uint((uint)i_cidarymaxlen, 7);	// CID数组
			for (j_cidarymaxlen = 0; j_cidarymaxlen < i_cidarymaxlen; j_cidarymaxlen += 1)
			{
				ba.write_uint(cidary[j_cidarymaxlen], 24);	// CID数组
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(51), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// Always replaces the list; a decoded count of 0 gives an empty list.
			cidary = new List<uint>();
			for (uint n = buff.read_uint(7); n > 0; n--)
				cidary.Add(buff.read_uint(24));
			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60053)]
	public class c2s_get_sprite_hp_info:Protocol_base
	{
		public const UInt16 t_msg_type = 60053;

		public c2s_get_sprite_hp_info()
		{
			msg_type_ = 60053;
		}

		/// <summary>
		/// Fieldless request carrying only command byte 53.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(53), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60057)]
	public class c2s_begin_change_map:Protocol_base
	{
		public const UInt16 t_msg_type = 60057;
		/// <summary>
		/// Sent in 12 bits, so map ids 0 to 4095 round-trip.
		/// </summary>
		public uint gto;	// 传往地图ID, 如果是0则为普通换图以及回城操作

		public c2s_begin_change_map()
		{
			msg_type_ = 60057;
		}

		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			ba.write_uint(gto, 12);	// 传往地图ID, 如果是0则为普通换图以及回城操作
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(57), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			// Reads back the single 12-bit field in the same width writebyte used.
			gto = buff.read_uint(12);
			return this;
		}
	}

}

namespace NetSocket.Request
{
	[MessagePortalAttribute(60058)]
	public class c2s_end_change_map:Protocol_base
	{
		public const UInt16 t_msg_type = 60058;

		public c2s_end_change_map()
		{
			msg_type_ = 60058;
		}

		/// <summary>
		/// Fieldless request carrying only command byte 58.
		/// </summary>
		override public byte[] writebyte()
		{
			base.writebyte();

			BitsArray ba = new BitsArray();
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			stream.Write(BitConverter.GetBytes(58), 0, 1);
			stream.Write(ba.byte_ary, 0, (int)ba.get_byte_size());
			byte[] all = stream.ToArray();
			ms.WriteBytes((UInt16)make_rpc_pkg_header((uint)all.Length + 2, 0));
			ms.WriteBytes(all);
			return ms.OutByte();
		}

		override public Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);

			return this;
		}
	}

}
