/*
 * Declares an int-keyed serializable dictionary of cfg_general_respawn_cost records. Each record
 * carries id, live and yb integers plus a cfg_general_itm list that the constructor creates empty
 * after the optional hotfix hook.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_respawn_cost_dict : SerializableDictionary<int, cfg_general_respawn_cost> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_respawn_cost_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_respawn_cost {
    public System.Collections.Generic.List<cfg_general_itm> itm;
    public int id;
    public int live;
    public int yb;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_respawn_cost() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        // Created per instance, so a new record has itm.Count == 0 and its integers all 0.
        this.itm = new System.Collections.Generic.List<cfg_general_itm>();
    }
}
