/*
 * Describes a serializable tree in which cfg_general_festact_dict maps int keys to
 * cfg_general_festact. Each of those owns a cfg_general_target_dict and a cfg_tmchk, and each
 * cfg_general_target owns award and cost lists plus three integers. Constructors invoke the
 * optional hotfix delegate and then allocate that level's containers, so an object graph built in
 * code is non-null down to each level's own lists.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_festact_dict : SerializableDictionary<int, cfg_general_festact> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_festact_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_festact {
    public cfg_general_target_dict target;
    public int id;
    public cfg_tmchk tmchk;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// The hook sees target and tmchk as null because they are assigned only after it returns.
    /// </summary>
    public cfg_general_festact() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        target = new cfg_general_target_dict();
        tmchk = new cfg_tmchk();
    }
}
[System.Serializable]
public class cfg_general_target_dict : SerializableDictionary<int, cfg_general_target> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_target_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_target {
    public System.Collections.Generic.List<cfg_general_awd> awd;
    public int cnt;
    public int tid;
    /// <summary>
    /// cost sits alongside awd on the same target. Both are allocated in the constructor below, so
    /// a new target has two empty lists.
    /// </summary>
    public System.Collections.Generic.List<cfg_general_cost> cost;
    /// <summary>
    /// relyid is a plain int that defaults to 0. Nothing in this class resolves it against other
    /// entries.
    /// </summary>
    public int relyid;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_target() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.awd = new System.Collections.Generic.List<cfg_general_awd>();
        cost = new System.Collections.Generic.List<cfg_general_cost>();
    }
}
