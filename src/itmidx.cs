/*
 * Pairs itemid with itemidx as signed ints, both zero unless the constructor's delegate sets them.
 */
using System;
using Random = System.Random;

public class itmidx
{
    public int itemid;
    public int itemidx;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    public itmidx()
    {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
