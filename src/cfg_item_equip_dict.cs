/*
 * Serializable int-keyed dictionary of cfg_item_equip entries whose constructor can run an XLua
 * hotfix delegate.
 */
using System;

[Serializable]
public class cfg_item_equip_dict : SerializableDictionary<int, cfg_item_equip>
{
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    public cfg_item_equip_dict()
    {
        // When no hotfix is assigned, only the base dictionary constructor runs.
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor(this);
        }
    }
}
