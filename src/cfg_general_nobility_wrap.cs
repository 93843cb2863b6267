/*
 * Declares an int-keyed serializable dictionary of cfg_general_nobility records. Each record holds
 * attribute and attchk lists, a string name and four integers. The constructor runs the optional
 * hotfix hook and then gives both lists and the name non-null starting values.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_nobility_dict : SerializableDictionary<int, cfg_general_nobility> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_nobility_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_nobility {
    public System.Collections.Generic.List<cfg_general_att> att;
    public int lvl;
    public string name;
    public System.Collections.Generic.List<cfg_attchk_base> attchk;
    public int nobpt;
    public int star;
    public int bcast;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_nobility() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        att = new System.Collections.Generic.List<cfg_general_att>();
        // name starts as string.Empty rather than null, so code reading name.Length on a new
        // record gets 0 instead of an exception.
        name = string.Empty;
        attchk = new System.Collections.Generic.List<cfg_attchk_base>();
    }
}
