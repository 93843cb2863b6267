/*
 * Holds item and equipment lists along with maxi, total_cnt and begin_idx counters.
 */
using System;
using System.Collections.Generic;
using Random = System.Random;


public class itemInfo
{
    public uint maxi;
    /// <summary>
    /// Every list stays null unless the delegate or a caller assigns it.
    /// </summary>
    public List<BaseItemInfo> ci;
    public List<BaseItemInfo> nci;
    public List<ItemInfo> itm;
    public List<EquipInfo> eqp;
    public uint total_cnt;
    public uint begin_idx;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    public itemInfo()
    {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
