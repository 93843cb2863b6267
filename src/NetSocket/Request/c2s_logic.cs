/*
 * Client-to-server requests, each of which turns its fields into a bit-packed body and frames it.
 * Each writebyte fills a BitsArray in a fixed field order. It then puts one type byte in front of
 * the bit array's bytes and writes a ushort header, built from the body length, followed by the
 * body into the inherited stream ms. Optional integer fields use -9999999 to mean unset, and they
 * go on the wire as a presence bit followed by the value only when set. Where readbyte decodes
 * fields, it reads them back in the same order and bit widths the writer uses, so the two must
 * change together.
 */
using System;
using System.IO;
using UnityEngine;
using Cross;

namespace NetSocket.Request
{
	/// <summary>
	/// Request with two optional integers. Its readbyte reads no fields back, so a decoded instance
	/// keeps both at the -9999999 default.
	/// </summary>
	[MessagePortalAttribute(60245)]
	public class c2s_get_lvl_prize : Protocol_base
	{
		public const ushort t_msg_type = 60245;

		public c2s_get_lvl_prize()
		{
			msg_type_ = 60245;
		}

		/////////////////////////////////////////////////////////////////////
		///变量成员
		public int ltpid = -9999999;
		/// <summary>
		/// Both fields start at the unset sentinel, and only values above it are sent. ltpid gets
		/// 12 bits (0 to 4095) and skipnor a single bit, so only 0 and 1 fit there.
		/// </summary>
		public int skipnor = -9999999;

		//////////////////////////////////////////////////////////////////////
		///公有函数
		public override byte[] writebyte()
		{
			base.writebyte();

			/////////////////////////////////////////////////////////////////
			///make bitsarray
			BitsArray ba = new BitsArray();
			///fill msg
			if (ltpid > -9999999)
			{
				// When set, the value goes out as a 1 bit then 12 bits, so ltpid = 7 adds 13 bits.
				// When unset, only a lone 0 bit is added.
				ba.write_bool(true);
				ba.write_uint((uint)ltpid, 12);
			}
			else
			{
				ba.write_bool(false);
			}

			if (skipnor > -9999999)
			{
				ba.write_bool(true);
				ba.write_uint((uint)skipnor, 1);
			}
			else
			{
				ba.write_bool(false);
			}

			/////////////////////////////////////////////////////////////////
			///write to base class's memory stream
			MemoryStream tempMs = new MemoryStream();

			// GetBytes yields the four bytes of the int. Writing only the first gives the low byte
			// on a little-endian machine, so the body starts with the single byte 245.
			Byte[] tempB = BitConverter.GetBytes(245);
			tempMs.Write(tempB, 0, 1);

			// Only the first get_byte_size() bytes of byte_ary are copied after the type byte.
			tempMs.Write(ba.byte_ary, 0, (int)ba.get_byte_size());

			tempB = tempMs.ToArray();

			// The size passed counts the body plus 2 for the ushort header in front of it, so a
			// 3-byte body gives 5. Header then body are appended to ms, and OutByte returns what
			// ms holds.
			ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((UInt32)(tempB.Length + 2)));
			ms.WriteBytes(tempB);

			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff) 
		{
			base.readbyte(buff);
			return this; 
		}
	}

	/// <summary>
	/// Request with no fields: nothing is written to the bit array, so the body is the type byte
	/// 246 followed by the bytes of an untouched BitsArray.
	/// </summary>
	[MessagePortalAttribute(60246)]
	public class c2s_leave_lvl : Protocol_base
	{
		public const ushort t_msg_type = 60246;

		public c2s_leave_lvl()
		{
			msg_type_ = 60246;
		}

		//////////////////////////////////////////////////////////////////////
		///公有函数
		public override byte[] writebyte()
		{
			base.writebyte();

			/////////////////////////////////////////////////////////////////
			///make bitsarray
			BitsArray ba = new BitsArray();


			/////////////////////////////////////////////////////////////////
			///write to base class's memory stream
			MemoryStream tempMs = new MemoryStream();

			Byte[] tempB = BitConverter.GetBytes(246);
			tempMs.Write(tempB, 0, 1);

			tempMs.Write(ba.byte_ary, 0, (int)ba.get_byte_size());

			tempB = tempMs.ToArray();

			ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((UInt32)(tempB.Length + 2)));
			ms.WriteBytes(tempB);

			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff) 
		{
			base.readbyte(buff);
			return this; 
		}
	}

	/// <summary>
	/// Same shape as the leave request but with type byte 247: there are no fields, and readbyte
	/// reads nothing.
	/// </summary>
	[MessagePortalAttribute(60247)]
	public class c2s_close_lvl : Protocol_base
	{
		public const ushort t_msg_type = 60247;

		public c2s_close_lvl()
		{
			msg_type_ = 60247;
		}

		//////////////////////////////////////////////////////////////////////
		///公有函数
		public override byte[] writebyte()
		{
			base.writebyte();

			/////////////////////////////////////////////////////////////////
			///make bitsarray
			BitsArray ba = new BitsArray();


			/////////////////////////////////////////////////////////////////
			///write to base class's memory stream
			MemoryStream tempMs = new MemoryStream();

			Byte[] tempB = BitConverter.GetBytes(247);
			tempMs.Write(tempB, 0, 1);

			tempMs.Write(ba.byte_ary, 0, (int)ba.get_byte_size());

			tempB = tempMs.ToArray();

			ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((UInt32)(tempB.Length + 2)));
			ms.WriteBytes(tempB);

			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff) 
		{
			base.readbyte(buff);
			return this; 
		}
	}

	/// <summary>
	/// Asks for a character id by name. The body is func in 7 bits, ol in 1 bit, then name as
	/// write_str encodes it.
	/// </summary>
	[MessagePortalAttribute(60251)]
	public class c2s_get_user_cid : Protocol_base
	{
		public const ushort t_msg_type = 60251;

		public c2s_get_user_cid()
		{
			msg_type_ = 60251;
		}

		/////////////////////////////////////////////////////////////////////
		///变量成员
		public uint func = 0;
		public bool ol = false;
		public string name;

		//////////////////////////////////////////////////////////////////////
		///公有函数
		public override byte[] writebyte()
		{
			base.writebyte();

			/////////////////////////////////////////////////////////////////
			///make bitsarray
			BitsArray ba = new BitsArray();
			///fill msg
			ba.write_uint(func, 7);
			// func takes 7 bits, so 0 to 127 fit. The order func, ol, name is the order readbyte
			// uses.
			ba.write_bool(ol);
			ba.write_str(name);

			/////////////////////////////////////////////////////////////////
			///write to base class's memory stream
			MemoryStream tempMs = new MemoryStream();

			Byte[] tempB = BitConverter.GetBytes(251);
			tempMs.Write(tempB, 0, 1);

			tempMs.Write(ba.byte_ary, 0, (int)ba.get_byte_size());

			tempB = tempMs.ToArray();

			ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((UInt32)(tempB.Length + 2)));
			ms.WriteBytes(tempB);

			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff) 
		{
			base.readbyte(buff);
			func = buff.read_uint(7);
			ol = buff.read_bool();
			name = buff.read_str();
			return this; 
		}
	}

	/// <summary>
	/// Player query. cid in 24 bits is always sent, while tp, bslvl and needdb are each optional
	/// behind a presence bit.
	/// </summary>
	[MessagePortalAttribute(60253)]
	public class c2s_query_ply_info : Protocol_base
	{
		public const ushort t_msg_type = 60253;

		public c2s_query_ply_info()
		{
			msg_type_ = 60253;
		}

		/////////////////////////////////////////////////////////////////////
		///变量成员
		public uint cid = 0;
		public uint tp = 0;
		public Variant needdb;
		public Variant bslvl;

		//////////////////////////////////////////////////////////////////////
		///公有函数
		public override byte[] writebyte()
		{
			base.writebyte();

			/////////////////////////////////////////////////////////////////
			///make bitsarray
			BitsArray ba = new BitsArray();
			///fill msg
			ba.write_uint(cid, 24);

			// A tp of 0 counts as unset: only a nonzero tp is sent, in 7 bits (1 to 127). A reader
			// that sees the 0 bit leaves tp at 0.
			if (tp > 0)
			{
				ba.write_bool(true);
				ba.write_uint(tp, 7);
			}
			else
			{
				ba.write_bool(false);
			}

			// bslvl goes before needdb on the wire even though the fields are declared the other
			// way round, and readbyte keeps this order. Only each Variant's _bool is sent.
			if (bslvl != null)
			{
				ba.write_bool(true);
				ba.write_bool(bslvl._bool);
			}
			else
			{
				ba.write_bool(false);
			}

			if (needdb != null)
			{
				ba.write_bool(true);
				ba.write_bool(needdb._bool);
			}
			else
			{
				ba.write_bool(false);
			}

			/////////////////////////////////////////////////////////////////
			///write to base class's memory stream
			MemoryStream tempMs = new MemoryStream();

			Byte[] tempB = BitConverter.GetBytes(253);
			tempMs.Write(tempB, 0, 1);

			tempMs.Write(ba.byte_ary, 0, (int)ba.get_byte_size());

			tempB = tempMs.ToArray();

			ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((UInt32)(tempB.Length + 2)));
			ms.WriteBytes(tempB);

			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff) 
		{
			base.readbyte(buff);
			cid = buff.read_uint(24);
			if (buff.read_bool())
			{
				tp = buff.read_uint(7);
			}
			if (buff.read_bool())
			{
				// A set flag rebuilds the Variant from the bool read, while an absent flag leaves
				// the field null.
				bslvl = (Variant)buff.read_bool();
			}
			if (buff.read_bool())
			{
				needdb = (Variant)buff.read_bool();
			}
			return this; 
		}
	}

	/// <summary>
	/// Ranking query: rank type in 8 bits, start index in 10 (0 to 1023) and count in 7 (0 to 127),
	/// then an optional sub_tp in 12 bits and an optional condition.
	/// </summary>
	[MessagePortalAttribute(60254)]
	public class c2s_get_rank_info : Protocol_base
	{
		public const ushort t_msg_type = 60254;

		public c2s_get_rank_info()
		{
			msg_type_ = 60254;
		}

		/////////////////////////////////////////////////////////////////////
		///变量成员
		public uint rnk_tp = 0;
		public uint begin_idx = 0;
		public uint rnk_cnt = 0;
		public int sub_tp = -9999999;
		public msg_condition condition;

		//////////////////////////////////////////////////////////////////////
		///公有函数
		public override byte[] writebyte()
		{
			base.writebyte();

			/////////////////////////////////////////////////////////////////
			///make bitsarray
			BitsArray ba = new BitsArray();
			///fill msg
			ba.write_uint(rnk_tp, 8);
			ba.write_uint(begin_idx, 10);
			ba.write_uint(rnk_cnt, 7);

			if (sub_tp > -9999999)
			{
				ba.write_bool(true);
				ba.write_uint((uint)sub_tp, 12);
			}
			else
			{
				ba.write_bool(false);
			}

			// condition nests a second presence bit. A null condition writes 0. A non-null
			// condition with carr unset writes 1 then 0. carr = 3 writes 1, 1, then 4 bits holding
			// 3.
			if (condition != null)
			{
				ba.write_bool(true);
				{
					if (condition.carr > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)condition.carr, 4);
					}
					else
					{
						ba.write_bool(false);
					}
				}
			}
			else
			{
				ba.write_bool(false);
			}

			/////////////////////////////////////////////////////////////////
			///write to base class's memory stream
			MemoryStream tempMs = new MemoryStream();

			Byte[] tempB = BitConverter.GetBytes(254);
			tempMs.Write(tempB, 0, 1);

			tempMs.Write(ba.byte_ary, 0, (int)ba.get_byte_size());

			tempB = tempMs.ToArray();

			ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((UInt32)(tempB.Length + 2)));
			ms.WriteBytes(tempB);

			return ms.OutByte();
		}
		public override Iclient_requst readbyte(BitsArray buff) 
		{
			base.readbyte(buff);
			rnk_tp = buff.read_uint(8);
			begin_idx = buff.read_uint(10);
			rnk_cnt = buff.read_uint(7);
			if (buff.read_bool())
			{
				sub_tp = (int)buff.read_uint(12);
			}
			if (buff.read_bool())
			{
				// A condition object is made whenever the outer bit is set, even if carr itself
				// was not sent.
				condition = new msg_condition();
				if (buff.read_bool())
				{
					condition.carr = (int)buff.read_uint(4);
				}
			}
			return this; 
		}
	}
}
