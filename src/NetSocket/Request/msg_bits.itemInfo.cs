/*
 * Turns an itemInfo into bits and back: a 32-bit maxi, then four optional lists, then total_cnt
 * and begin_idx. Each list is a presence bit, a 10-bit count and its entries. ci and nci share the
 * BaseItemInfo entry layout, while itm and eqp use ItemInfo and EquipInfo. The reader rebuilds a
 * list only when its bit is set, so a null list stays null and an empty list comes back empty.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_itemInfo(BitsArray ba, itemInfo v)
		{
			ba.write_uint(v.maxi, 32);
			// A list of three BaseItemInfo entries costs 1 + 10 bits plus three write_BaseItemInfo
			// records. A null list costs only the one false bit.
			ba.write_bool(v.ci != null);
			if (v.ci != null)
			{
				ba.write_uint((uint)v.ci.Count, 10);
				foreach (BaseItemInfo e0 in v.ci)
					msg_bits.write_BaseItemInfo(ba, e0);
			}
			ba.write_bool(v.nci != null);
			if (v.nci != null)
			{
				ba.write_uint((uint)v.nci.Count, 10);
				foreach (BaseItemInfo e0 in v.nci)
					msg_bits.write_BaseItemInfo(ba, e0);
			}
			ba.write_bool(v.itm != null);
			if (v.itm != null)
			{
				ba.write_uint((uint)v.itm.Count, 10);
				foreach (ItemInfo e0 in v.itm)
					msg_bits.write_ItemInfo(ba, e0);
			}
			ba.write_bool(v.eqp != null);
			if (v.eqp != null)
			{
				ba.write_uint((uint)v.eqp.Count, 10);
				foreach (EquipInfo e0 in v.eqp)
					msg_bits.write_EquipInfo(ba, e0);
			}
			ba.write_uint(v.total_cnt, 32);
			ba.write_uint(v.begin_idx, 32);
		}

		public static itemInfo read_itemInfo(BitsArray buff)
		{
			itemInfo v = new itemInfo();
			v.maxi = buff.read_uint(32);
			if (buff.read_bool())
			{
				v.ci = new List<BaseItemInfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.ci.Add(msg_bits.read_BaseItemInfo(buff));
			}
			if (buff.read_bool())
			{
				v.nci = new List<BaseItemInfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.nci.Add(msg_bits.read_BaseItemInfo(buff));
			}
			if (buff.read_bool())
			{
				v.itm = new List<ItemInfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.itm.Add(msg_bits.read_ItemInfo(buff));
			}
			if (buff.read_bool())
			{
				v.eqp = new List<EquipInfo>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.eqp.Add(msg_bits.read_EquipInfo(buff));
			}
			v.total_cnt = buff.read_uint(32);
			v.begin_idx = buff.read_uint(32);
			return v;
		}
	}
}
