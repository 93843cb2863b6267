/*
 * Plain data records, each tagged with XLua's Hotfix attribute so Lua scripts can replace their
 * methods at runtime. third_mode groups two lists of first_mode entries with ranking values and
 * lists of top and pls. The classes share no state and need no call order.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;

[XLua.Hotfix]
public class kf_info
{
    public int id;
    public string type;
    public long act_over;
    public long act_start;
    public int cltm;
    public int optm;
    public int sort;
    public int mode;
    public int day;
    public int daytype;
    public int actdataid;
    /// <summary>
    /// Every new instance starts open; nothing here changes it.
    /// </summary>
    public bool isOpen = true;

    public kf_info()
    {
        // Set to empty so type is never null after construction.
        type = string.Empty;
    }
}

[XLua.Hotfix]
public class first_mode
{
    public uint tid;
    public bool selfgot;
    public uint left_cnt;
    public uint mon_cnt;
    public bool canGet;
    public uint actid;
    public uint awdid;
    public uint rnk;
    public bool isCanGet;
    public bool isFin;
    public string left_cnt_str;
    public string mon_cnt_str;
    public string type;

    public first_mode()
    {
        left_cnt_str = string.Empty;
        mon_cnt_str = string.Empty;
        type = string.Empty;
    }
}

[XLua.Hotfix]
public class third_mode
{
    public bool act_over;
    public List<first_mode> encAwdState;
    public uint expire_tm;
    public List<first_mode> finAwdState;
    public uint ractid;
    public uint recrnkv;
    public uint rnkv;
    public uint rnkvdist;
    public uint self_idx;
    public List<top> top;
    public uint total_cnt;
    public uint tp;
    /// <summary>
    /// Starts at -9999999 rather than zero.
    /// </summary>
    public int fget = -9999999;
    public List<pls> rnk_pls;
    public List<pls> pls;
}
