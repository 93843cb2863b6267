/*
 * Describes a nested, serializable configuration tree. The int-keyed cfg_general_awdact_dict holds
 * cfg_general_awdact entries, and each entry owns a target dictionary, a cfg_tmchk and a list of
 * cfg_general_confchk. Each target in turn owns a cfg_general_awd_dict and six lists of check
 * records; cfg_general_killmon also carries its own int list. Every constructor first calls its
 * class's optional hotfix delegate and then allocates its own containers. A newly built object
 * therefore has empty, non-null containers one level down, and deeper objects exist only once
 * entries are added.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_awdact_dict : SerializableDictionary<int, cfg_general_awdact> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_awdact_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_awdact {
    public cfg_general_awdact_target_dict target;
    public int id;
    public cfg_tmchk tmchk;
    public System.Collections.Generic.List<cfg_general_confchk> confchk;
    public int reset;
    public int fin_get_awd;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// The hook runs before the three assignments below, so inside the hook target, tmchk and
    /// confchk are still null. Anything the hook stores in them is then replaced by the fresh
    /// objects created here.
    /// </summary>
    public cfg_general_awdact() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        // Allocating here means code can call target.Count or confchk.Count on a new record
        // without a null check; both start at 0.
        target = new cfg_general_awdact_target_dict();
        tmchk = new cfg_tmchk();
        confchk = new System.Collections.Generic.List<cfg_general_confchk>();
    }
}
[System.Serializable]
public class cfg_general_awdact_target_dict : SerializableDictionary<int, cfg_general_awdact_target> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_awdact_target_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_awdact_target {
    public cfg_general_awd_dict awd;
    public int maxply;
    public System.Collections.Generic.List<cfg_general_killmon> killmon;
    public int tid;
    public int bcast;
    public System.Collections.Generic.List<cfg_attchk_base> attchk;
    public System.Collections.Generic.List<cfg_general_mergechk> mergechk;
    public System.Collections.Generic.List<cfg_general_pet_breeder_chk> pet_breeder_chk;
    public System.Collections.Generic.List<cfg_general_slvl_chk> slvl_chk;
    public System.Collections.Generic.List<cfg_general_noblv_chk> noblv_chk;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// The same order applies here: the hook is invoked first, then awd and the six lists are
    /// created. An object fresh from this constructor has awd and every list empty, never null.
    /// </summary>
    public cfg_general_awdact_target() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.awd = new cfg_general_awd_dict();
        killmon = new System.Collections.Generic.List<cfg_general_killmon>();
        // Only the containers are created; no check entries are added. A target with every list
        // empty therefore lists no entries of any check kind.
        attchk = new System.Collections.Generic.List<cfg_attchk_base>();
        mergechk = new System.Collections.Generic.List<cfg_general_mergechk>();
        pet_breeder_chk = new System.Collections.Generic.List<cfg_general_pet_breeder_chk>();
        slvl_chk = new System.Collections.Generic.List<cfg_general_slvl_chk>();
        noblv_chk = new System.Collections.Generic.List<cfg_general_noblv_chk>();
    }
}
[System.Serializable]
public class cfg_general_killmon {
    /// <summary>
    /// monid holds a single int while monid2 below holds a list of ints. The constructor sets only
    /// the list, so monid stays 0 until it is assigned.
    /// </summary>
    public int monid;
    public int cnt;
    public System.Collections.Generic.List<int> monid2;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_killmon() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        // Created after the hook so that a new cfg_general_killmon always starts with monid2.Count
        // == 0, regardless of what the hook did.
        monid2 = new System.Collections.Generic.List<int>();
    }
}
[System.Serializable]
public class cfg_general_mergechk {
    /// <summary>
    /// Single integer payload. It is the element type of cfg_general_awdact_target.mergechk.
    /// </summary>
    public int val;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_mergechk() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
