/*
 * Plain data classes that hold item records, building up from a base with identity, binding, stack
 * count and expiry. ItemInfo adds enhancement levels, inlaid stones, an extra-attribute record and
 * random-attribute lists. Equipment, other items and shop entries extend ItemInfo, while package
 * entries extend only the base. Several int fields in ItemInfo and Btatt start at -9999999, so a
 * value never assigned differs from an assigned zero. EquipInfo.Clone is the one copy routine, and
 * it shares the nested objects and lists rather than duplicating them.
 */
using System.Collections.Generic;
using Cross;

public class BaseItemInfo
{
	public BaseItemInfo()
	{
		// A new record counts as a single unit until cnt is set, so a stack size of zero only
		// appears when it is assigned.
		cnt=1;
	}
	public uint id;
	public uint tpid;
	public bool bnd;
	public uint cnt;
	public uint expire;
	public bool pick;
	public uint qual;
	public int index;
}

public class ItemInfo:BaseItemInfo
{
	public ItemInfo()
	{
		// -9999999 marks these level and experience values as unset; EquipInfo, OtherItemInfo and
		// ShopItmsInfo inherit it through their implicit base constructor call.
		flvl_exp = -9999999;
		aw = -9999999;
		aw_sk = -9999999;
		aw_sk_lvl= -9999999;
		grdlvl = -9999999;
		fpe_lvl = -9999999;
		fpe_exp = -9999999;
		suit_lvl = -9999999;
		gs_lvl = -9999999;
		gs_exp = -9999999;
		gs_achive = -9999999;
		gs_lock = -9999999;
		lolvl = -9999999;
	}
	
	public uint flvl;
	public uint fpt;
	public uint fp;
	public int exatt;
	public int ex_att_grp;
	public uint flag;
	public List<StoneInfo> stn;
	public uint veriex_cnt;
	public AdditionAttInfo addition_att;
	public uint fh;
	public uint dura;
	public Wh wh;
	public uint bcnt;
	public uint kcnt;
	public bool brk;
	public uint t_lvl;
	public int flvl_exp;
	public uint gpid;
	public int aw;
	public int aw_sk;
	public int aw_sk_lvl;
	public int grdlvl;
	public int fpe_lvl;
	public int fpe_exp;
	public int suit_lvl;
	public int gs_lvl;
	public int gs_exp;
	public int gs_achive;
	public int gs_lock;
	public List<Btatt> btatt;
	//临时存放服务器发来的随机属性个数
	public List<Btatt> tmpbtatt;

	

	public int lolvl;

}

public class EquipInfo:ItemInfo
{
	public EquipInfo()
	{

	}
	public uint avatar_id;
	public uint avatar_expire;
	public uint make_att;
	public bool exatt_show;
    public bool add_att;

    public EquipInfo Clone()
    {
        // The new instance starts with ItemInfo's sentinel values, and each of them is overwritten
        // below, so the clone never keeps a sentinel that the source had replaced.
        EquipInfo res = new EquipInfo();
        res.avatar_id = avatar_id;
        res.avatar_expire = avatar_expire;
        res.make_att = make_att;
        res.exatt_show = exatt_show;

        res.id = id;
        res.tpid = tpid;
        res.bnd = bnd;
        res.cnt = cnt;
        res.expire = expire;
        res.flvl = flvl;
        res.fpt = fpt;
        res.fp = fp;
        res.exatt = exatt;
        res.ex_att_grp = ex_att_grp;
        res.flag = flag;
        // stn, addition_att and wh are assigned by reference, not copied, so the clone and the
        // source point at the same list and objects; editing the stones on one shows up in the
        // other.
        res.stn = stn;
        res.veriex_cnt = veriex_cnt;
        res.addition_att = addition_att;
        res.fh = fh;
        res.dura = dura;
        res.wh = wh;
        res.bcnt = bcnt;
        res.kcnt = kcnt;
        res.brk = brk;
        res.t_lvl = t_lvl;
        // The clone also copies fpe_exp, lolvl, add_att, gpid, pick, qual and index, so none of
        // them fall back to constructor defaults.
        res.fpe_exp = fpe_exp;
        res.lolvl = lolvl;
        res.add_att = add_att;
        res.gpid = gpid;
        res.pick = pick;
        res.qual = qual;
        res.index = index;
        res.flvl_exp = flvl_exp;
        res.aw = aw;
        res.aw_sk = aw_sk;
        res.aw_sk_lvl = aw_sk_lvl;
        res.grdlvl = grdlvl;
        res.fpe_lvl = fpe_lvl;
        res.suit_lvl = suit_lvl;
        res.gs_lvl = gs_lvl;
        res.gs_exp = gs_exp;
        res.gs_achive = gs_achive;
        res.gs_lock = gs_lock;
        // Both random-attribute lists are likewise shared: assigning a new list to the clone
        // leaves the source alone, but adding or removing entries in place changes the source too.
        res.btatt = btatt;
        res.tmpbtatt = tmpbtatt;

        return res;

    }

}

public class OtherItemInfo:ItemInfo
{
	public OtherItemInfo()
	{

	}
	public uint make_att;
	public uint exatt_ex;
	public bool exatt_show;
    public bool add_att;
}

public class PackUpItemInfo:BaseItemInfo
{
	public PackUpItemInfo()
	{

	}
	public List<Pkgs> pkgs;
}

public class ShopItmsInfo:ItemInfo
{
	public ShopItmsInfo()
	{
		// desc starts empty rather than null, so a fresh shop entry can be used as a string
		// without a null check.
		desc=string.Empty;
	}
	public uint cntleft;
	public uint stm;
	public uint estm;
	public uint dstm;
	public uint destm;
	public uint sl_stm;
	public uint sl_estm;
	public uint yb;
	public uint pcnt;
	public uint item_id;
	public uint broadcast;
	public uint idx;
	public uint showeff;
	public uint daycanbuy;
	public uint discnt;
	public uint page;
	public uint bndyb;
	public uint hexp;
	public string desc;
	public bool showred;
}

public class StoneInfo
{
	public StoneInfo()
	{

	}
	public uint id;
	public uint tpid;
	public bool bnd;
	public uint idx;
	public Variant is_active;
	public uint grade;
}

public class Wh
{
	public Wh()
	{

	}
}

public class AdditionAttInfo
{
	public AdditionAttInfo()
	{
		
	}
	public uint att_id;
	public uint att_lvl;
}

public class Pkgs
{
	public Pkgs()
	{
		
	}
	public uint val;
	public string name;
}

public class Btatt
{
	public Btatt()
	{
		// The same -9999999 unset marker as in ItemInfo, here applied to each random attribute's
		// id, lvl and idx.
		id = -9999999;
		lvl = -9999999;
		idx = -9999999;
	}
	public int id;
	public int lvl;
	public int idx;
}
