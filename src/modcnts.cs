/*
 * Pairs an id with a cnt; the constructor hands each new instance to the static delegate when one
 * is assigned.
 */
using Cross;
using System;
using Random = System.Random;

public class modcnts
{
    public uint id;
    public uint cnt;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    public modcnts()
    {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
