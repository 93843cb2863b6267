/*
 * Declares an int-keyed serializable dictionary of cfg_general_lvlprize records. Each record pairs
 * an integer lvl with a cfg_general_itm list that the constructor creates empty after the optional
 * hotfix hook.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_lvlprize_dict : SerializableDictionary<int, cfg_general_lvlprize> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_lvlprize_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_lvlprize {
    public System.Collections.Generic.List<cfg_general_itm> itm;
    public int lvl;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_lvlprize() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        // Allocated per instance, so a new record reports itm.Count == 0 and never a null list.
        this.itm = new System.Collections.Generic.List<cfg_general_itm>();
    }
}
