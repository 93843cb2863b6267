/*
 * Carries message 50044, made up mostly of optional fields, each announced by a presence bit.
 * readbyte reads them in a fixed order: world level, offline time, tp, a daily and a weekly
 * time-and-flag pair, gld_cost, yb_cost and bndyb_add, three experience values, a counted list of
 * id/count awards, and two item costs that share one presence bit. writebyte follows the same
 * order, so the two methods must change together.
 */
using NetSocket;
using System.Collections.Generic;


namespace NetSocket.Request
{
[MessagePortal(50044)]
public class s2c_get_ol_tm_res : Protocol_base
{
	public const ushort t_msg_type = 50044;
	public uint world_lvl;
	public int item_cnt_cost = -9999999;
	public int item_cnt_other_cost = -9999999;
	public uint ofla_tm;
	public uint tp;
	public uint ldol_tm;
	public bool ldol_fetched;
	public uint lwol_tm;
	public bool lwol_fetched;
	public uint gld_cost;
	public uint yb_cost;
	public uint bndyb_add;
	public uint bb_add_exp;
	public uint dan_add_exp;
	public uint ol_add_exp;
	public List<msg_modcnts> awd;
	public s2c_get_ol_tm_res()
	{
		msg_type_ = 50044;
	}
	/// <summary>
	/// The server's side, in readbyte's form: the world level, the offline time and tp, the costs, the three experience
	/// values, the awards and the item costs; the daily and weekly online times are absent.
	/// </summary>
	public override byte[] writebyte()
	{
		base.writebyte();
		BitsArray ba = new BitsArray();
		// Each present field is a 1 bit followed by its value; these scalar fields are always
		// flagged present, even when they hold 0.
		ba.write_bool(true);
		ba.write_uint(world_lvl, 10);
		ba.write_bool(true);
		ba.write_uint(ofla_tm, 20);
		ba.write_bool(true);
		ba.write_uint(tp, 3);
		// Two 0 bits mark the ldol and lwol pairs absent, so the reader leaves those four fields
		// at their defaults.
		ba.write_bool(false);
		ba.write_bool(false);
		ba.write_bool(true);
		ba.write_uint(gld_cost, 24);
		ba.write_bool(true);
		ba.write_uint(yb_cost, 16);
		ba.write_bool(true);
		ba.write_uint(bndyb_add, 8);
		ba.write_bool(true);
		ba.write_uint(bb_add_exp, 32);
		ba.write_bool(true);
		ba.write_uint(dan_add_exp, 32);
		ba.write_bool(true);
		ba.write_uint(ol_add_exp, 32);
		// A null awd sends a single 0 bit. Otherwise it sends a 6-bit count (room for 0 to 63) and
		// 48 bits per entry; for example, two awards cost 1 + 6 + 96 = 103 bits.
		ba.write_bool(awd != null);
		if (awd != null)
		{
			ba.write_uint((uint)awd.Count, 6);
			foreach (msg_modcnts a in awd)
			{
				ba.write_uint(a.id, 32);
				ba.write_uint(a.cnt, 16);
			}
		}
		// Both item costs depend on item_cnt_cost alone. When it is above the sentinel, the pair
		// is written at 16 bits each, in the order readbyte reads them.
		ba.write_bool(item_cnt_cost > -9999999);
		if (item_cnt_cost > -9999999)
		{
			ba.write_uint((uint)item_cnt_cost, 16);
			ba.write_uint((uint)item_cnt_other_cost, 16);
		}
		return msg_bits.pack_rpc(44, ba);
	}
	public override Iclient_requst readbyte(BitsArray buff)
	{
		base.readbyte(buff);
		uint count = 0;
		uint i = 0;
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			world_lvl = buff.read_uint(10);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			ofla_tm = buff.read_uint(20);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			tp = buff.read_uint(3);
		// A present pair is a 5-bit time plus a flag bit; the weekly pair below uses 8 bits for
		// its time.
		if(buff.read_bits_available() > 1 && buff.read_bool() )
		{
			ldol_tm = buff.read_uint(5);
			ldol_fetched = buff.read_bool();
		}
		if(buff.read_bits_available() > 1 && buff.read_bool() )
		{
			lwol_tm = buff.read_uint(8);
			lwol_fetched = buff.read_bool();
		}
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			gld_cost = buff.read_uint(24);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			yb_cost = buff.read_uint(16);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			bndyb_add = buff.read_uint(8);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			bb_add_exp = buff.read_uint(32);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			dan_add_exp = buff.read_uint(32);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
			ol_add_exp = buff.read_uint(32);
		if(buff.read_bits_available() > 1 && buff.read_bool() )
		{
			// awd is created only when the 6 count bits are there, so a set presence bit with too
			// few bits left leaves awd null.
			if(buff.read_bits_available() >= 6)
			{
				this.awd = new List<msg_modcnts>();
				count = buff.read_uint(6);
				for(i = 0; i < count; i++)
				{
					msg_modcnts tmpmsg_modcnts = new msg_modcnts();
					tmpmsg_modcnts.id = buff.read_uint(32);
					tmpmsg_modcnts.cnt = buff.read_uint(16);
					this.awd.Add(tmpmsg_modcnts);
				}
			}
		}
		if(buff.read_bits_available() > 1 && buff.read_bool() )
		{
			item_cnt_cost = (int)buff.read_uint(16);
			item_cnt_other_cost = (int)buff.read_uint(16);
		}
		return this;
	}
} // end of s2c_get_ol_tm_res
} // end of namespace
