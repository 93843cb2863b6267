/*
 * Declares an int-keyed serializable dictionary of cfg_general_pvip_lmawd records.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_pvip_lmawd_dict : SerializableDictionary<int, cfg_general_pvip_lmawd> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_pvip_lmawd_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
/// <summary>
/// Each record links an integer lmisid with an award list and an attchk list. The constructor below
/// creates both lists empty after the hook, so neither is null on a fresh instance.
/// </summary>
[System.Serializable]
public class cfg_general_pvip_lmawd {
    public System.Collections.Generic.List<cfg_general_awd> awd;
    public int lmisid;
    public System.Collections.Generic.List<cfg_attchk_base> attchk;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_pvip_lmawd() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.awd = new System.Collections.Generic.List<cfg_general_awd>();
        attchk = new System.Collections.Generic.List<cfg_attchk_base>();
    }
}
