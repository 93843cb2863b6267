/*
 * Declares an int-keyed serializable dictionary of cfg_general_map_need_lvl records, each a flat
 * set of four integers. Its constructor only runs the optional hotfix hook, so all four values
 * stay 0 until set.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_map_need_lvl_dict : SerializableDictionary<int, cfg_general_map_need_lvl> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_map_need_lvl_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_map_need_lvl {
    /// <summary>
    /// mapid is stored inside the record as well as being usable as a dictionary key; this code
    /// does not require the two to match.
    /// </summary>
    public int mapid;
    public int lvl;
    public int camp;
    public int carrlvl;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_map_need_lvl() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
