/*
 * Carries three server-to-client player messages: a batch of players shown, one player's detail
 * with achievements and worn equipment, and a batch of players entering the zone. Each class
 * serializes into a BitsArray, with a presence bit and a count before each list. It then passes
 * the stream to msg_bits.pack_rpc with its type number less 50000, and readbyte reads the same
 * layout back. The msg_bits partial below supplies the writer and reader for the nested pinfoC
 * used by the detail message.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	[MessagePortalAttribute(50051)]
	public class s2c_player_show_info : Protocol_base
	{
		public const ushort t_msg_type = 50051;
		public List<RemotePlayerInfo> pary;

		public s2c_player_show_info()
		{
			msg_type_ = 50051;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			// A null pary sends only a false bit, and the reader then leaves pary null; an empty
			// list arrives as an empty list.
			ba.write_bool(pary != null);
			if (pary != null)
			{
				ba.write_uint((uint)pary.Count, 10);
				foreach (RemotePlayerInfo e0 in pary)
					msg_bits.write_RemotePlayerInfo(ba, e0);
			}
			return msg_bits.pack_rpc(51, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
			{
				pary = new List<RemotePlayerInfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					pary.Add(msg_bits.read_RemotePlayerInfo(buff));
			}
			return this;
		}
	}

	[MessagePortalAttribute(50052)]
	public class s2c_player_detail_info : Protocol_base
	{
		public const ushort t_msg_type = 50052;
		public pinfoC pinfo;

		public s2c_player_detail_info()
		{
			msg_type_ = 50052;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_bool(pinfo != null);
			if (pinfo != null)
				msg_bits.write_s2c_player_detail_info_pinfoC(ba, pinfo);
			return msg_bits.pack_rpc(52, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// pinfo stays null when the presence bit is false.
			if (buff.read_bool())
				pinfo = msg_bits.read_s2c_player_detail_info_pinfoC(buff);
			return this;
		}

		/// <summary>
		/// Holds the nested payload of s2c_player_detail_info, which the msg_bits helpers below
		/// write and read.
		/// </summary>
		public class pinfoC
		{
			public List<msg_achives> achs;
			/// <summary>The pieces worn, with their ids (the world entry's list has none).</summary>
			public List<EquipInfo> eqp;
		}
	}

	[MessagePortalAttribute(50053)]
	public class s2c_player_enter_zone : Protocol_base
	{
		public const ushort t_msg_type = 50053;
		public List<RemotePlayerEnter> pary;

		public s2c_player_enter_zone()
		{
			msg_type_ = 50053;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_bool(pary != null);
			if (pary != null)
			{
				ba.write_uint((uint)pary.Count, 10);
				foreach (RemotePlayerEnter e0 in pary)
					msg_bits.write_RemotePlayerEnter(ba, e0);
			}
			return msg_bits.pack_rpc(53, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			if (buff.read_bool())
			{
				pary = new List<RemotePlayerEnter>();
				// Each entry's layout belongs to msg_bits.read_RemotePlayerEnter, which must match
				// write_RemotePlayerEnter.
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					pary.Add(msg_bits.read_RemotePlayerEnter(buff));
			}
			return this;
		}
	}
}

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_s2c_player_detail_info_pinfoC(BitsArray ba, s2c_player_detail_info.pinfoC v)
		{
			// achs gets a presence bit and a 10-bit count, so it holds at most 1023 entries.
			ba.write_bool(v.achs != null);
			if (v.achs != null)
			{
				ba.write_uint((uint)v.achs.Count, 10);
				foreach (msg_achives e0 in v.achs)
					msg_bits.write_msg_achives(ba, e0);
			}
			ba.write_bool(v.eqp != null);
			if (v.eqp != null)
			{
				// The count for eqp has 5 bits, so at most 31 pieces fit, and the reader also uses
				// 5 bits.
				ba.write_uint((uint)v.eqp.Count, 5);
				foreach (EquipInfo e0 in v.eqp)
					msg_bits.write_EquipInfo(ba, e0);
			}
		}

		public static s2c_player_detail_info.pinfoC read_s2c_player_detail_info_pinfoC(BitsArray buff)
		{
			// Lists left absent by their presence bit stay null on the new object.
			s2c_player_detail_info.pinfoC v = new s2c_player_detail_info.pinfoC();
			if (buff.read_bool())
			{
				v.achs = new List<msg_achives>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.achs.Add(msg_bits.read_msg_achives(buff));
			}
			if (buff.read_bool())
			{
				v.eqp = new List<EquipInfo>();
				for (uint n0 = buff.read_uint(5); n0 > 0; n0--)
					v.eqp.Add(msg_bits.read_EquipInfo(buff));
			}
			return v;
		}
	}
}
