/*
 * Plain data classes with public fields and empty constructors, nested into trees. msg_loginawd
 * groups target, market, day and recharge sections; each section carries a msg_server_tm pair and
 * lists of indexed groups that end in msg_ugoal_item entries. The msg_seven_* classes cover the
 * same four areas but hold flag, count and price fields per entry rather than item contents. The
 * only constructor with logic is item_base's. DescObject nests through its own child array.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using LitJson;
using Ionic.Zlib;

/// <summary>
/// Two levels of lists: items holds indexed groups, and each group holds its own list of
/// msg_ugoal_item.
/// </summary>
public class msg_ugoal_awd
{
    public uint equal;
public List<msg_ugoal_awd_items> items;
public uint day;
public msg_ugoal_awd()
{
}
}

public class msg_ugoal_awd_items
{
    public uint idx;
public List<msg_ugoal_item> item;
public msg_ugoal_awd_items()
{
}
}

public class msg_ugoal_item
{
    public uint tpid;
public uint cnt;
/// <summary>
/// These four fields start at -9999999 rather than 0. An entry that never has them assigned keeps
/// that value, so it stays distinct from an assigned 0.
/// </summary>
public int bnd = -9999999;
public int sex = -9999999;
public int camp = -9999999;
public int carr = -9999999;
}

public class msg_loginawd
{
    public uint id;
public List<msg_loginawd_target> target;
public msg_loginawd_market market;
public msg_loginawd_day day;
public msg_loginawd_recharge recharge;
public msg_loginawd()
{
}
}

public class msg_loginawd_recharge
{
    public msg_server_tm tm;
public List<msg_loginawd_recharge_grade> grade;
public uint id;
public msg_loginawd_recharge()
{
}
}

/// <summary>
/// A pair of uint values. It is reused by the day, target, market and recharge sections of
/// msg_loginawd.
/// </summary>
public class msg_server_tm
{
    public uint opregtm;
public uint clregtm;
}

/// <summary>
/// Used in more places than its name suggests: recharge grades, day awards and target awards all
/// hold lists of this type.
/// </summary>
public class msg_seven_Items
{
    public List<msg_ugoal_item> item;
public uint idx;
public msg_seven_Items()
{
}
}

public class msg_loginawd_recharge_grade
{
    public List<msg_seven_Items> items;
public uint yb;
public uint idx;
public msg_loginawd_recharge_grade()
{
}
}

public class msg_loginawd_day
{
    public msg_server_tm tm;
public List<msg_seven_Items> awditem;
public uint id;
public msg_loginawd_day()
{
}
}

public class msg_loginawd_target
{
    public msg_server_tm tm;
public List<msg_loginawd_target_tar> tar;
public uint id;
public msg_loginawd_target()
{
}
}

public class msg_loginawd_target_tar
{
    public uint tp;
public string par;
public uint equal;
public string par1;
public List<msg_seven_Items> awd;
public string fun;
public msg_loginawd_target_tar()
{
}
}

public class msg_loginawd_market
{
    public msg_server_tm tm;
public List<msg_loginawd_market_gear> gear;
public uint id;
public msg_loginawd_market()
{
}
}

public class msg_loginawd_market_gear
{
    public uint gear_idx;
public List<msg_loginawd_market_items> items;
public uint price;
public uint canbuycnt;
public uint real_price;
public uint bndyb;
public msg_loginawd_market_gear()
{
}
}

public class msg_loginawd_market_items
{
    public List<msg_ugoal_item> item;
public uint idx;
public msg_loginawd_market_items()
{
}
}

/// <summary>
/// The lists are separate from msg_loginawd's sections. Nothing in this code links their entries to
/// those sections.
/// </summary>
public class msg_seven_loginawd
{
    public List<msg_seven_day_res> day;
public List<msg_seven_target> target;
public List<msg_seven_market> market;
public List<msg_seven_recharge> recharge;
public uint opregtm;
public uint clregtm;
public msg_seven_loginawd()
{
}
}

public class msg_seven_day_res
{
    public uint clregtm;
public uint opregtm;
public uint flag;
}

public class msg_seven_target
{
    public msg_server_tm tm;
public uint id;
public List<msg_seven_target_res> res;
public msg_seven_target()
{
}
}

public class msg_seven_target_res
{
    public uint con;
public uint tp;
public uint equal;
public string par;
public uint flag;
}

public class msg_seven_market
{
    public uint opregtm;
public uint clregtm;
public List<msg_seven_market_items> gear;
public msg_seven_market()
{
}
}

public class msg_seven_market_items
{
    public uint price;
public uint gear_idx;
public uint buycnt;
}

public class msg_seven_recharge
{
    public uint opregtm;
public uint clregtm;
public List<msg_seven_recharge_grade> grade;
public msg_seven_recharge()
{
}
}

public class msg_seven_recharge_grade
{
    public uint flag;
public uint yb;
public uint conyb;
public uint idx;
}

/// <summary>
/// goal and ugoal share one element type, so both lists hold the same three fields per entry.
/// </summary>
public class msg_seven_loginawd_goal
{
    public List<msg_seven_goal_res> goal;
public List<msg_seven_goal_res> ugoal;
public msg_seven_loginawd_goal()
{
}
}

public class msg_seven_goal_res
{
    public uint flag;
public uint equal;
public uint day;
}

public class msg_seven_monInfo
{
    public string ltarid;
public uint con;
}

public class item_base
{
    /// <summary>
    /// A static field, shared by every item_base, that stays null until something assigns it.
    /// </summary>
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public item_base()
{
// The delegate runs inside the constructor body, after field initialization. tpid and cnt have no
// initializers, so the delegate sees them as 0.
if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
}
    public uint tpid;
public uint cnt;
}

public class first_recharge
{
    public uint flag;
public uint id;
}

public class yb_change_item
{
    public uint tpid;
public uint cnt;
}

public class msg_vow_ceremony_gift
{
    public uint tm;
public List<uint> gift;
public msg_vow_ceremony_gift()
{
}
}

namespace NetSocket
{
    public class DescObject
    {
        public int type;
public int vtp;
public string name;
/// <summary>
/// Both fields are bytes, so they range from 0 to 255.
/// </summary>
public byte vbits;
public byte bits;
public object val;
/// <summary>
/// Has no initializer, so it is null unless assigned. Each element is another DescObject, which
/// allows a tree of any depth.
/// </summary>
public DescObject[] child;
}
}
