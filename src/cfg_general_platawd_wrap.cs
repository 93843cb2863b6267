/*
 * Declares an int-keyed serializable dictionary of cfg_general_platawd records. Each record holds
 * an id, a cfg_general_awd_dict and a cfg_attchk_base list, both created empty after the optional
 * hotfix hook runs.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_platawd_dict : SerializableDictionary<int, cfg_general_platawd> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_platawd_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_platawd {
    /// <summary>
    /// Here awd is a dictionary, whereas several sibling records use a List of cfg_general_awd for
    /// awd. Code indexing into it must use keys, not positions.
    /// </summary>
    public cfg_general_awd_dict awd;
    public int id;
    public System.Collections.Generic.List<cfg_attchk_base> attchk;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_platawd() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.awd = new cfg_general_awd_dict();
        attchk = new System.Collections.Generic.List<cfg_attchk_base>();
    }
}
