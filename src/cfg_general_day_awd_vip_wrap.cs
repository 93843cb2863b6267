/*
 * Declares an int-keyed serializable dictionary of cfg_general_day_awd_vip records. Each record
 * pairs an integer day with a list of cfg_general_awd entries, which starts empty and non-null.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_day_awd_vip_dict : SerializableDictionary<int, cfg_general_day_awd_vip> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_day_awd_vip_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_day_awd_vip {
    public System.Collections.Generic.List<cfg_general_awd> awd;
    public int day;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_day_awd_vip() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        // Set after the hook runs, so awd is an empty list (Count 0) on every freshly built
        // record.
        this.awd = new System.Collections.Generic.List<cfg_general_awd>();
    }
}
