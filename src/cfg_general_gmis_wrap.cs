/*
 * Declares an int-keyed serializable dictionary of cfg_general_gmis records. Each record carries
 * an id and an opentm integer, a list of cfg_general_awd and a list of cfg_general_goal. Each goal
 * in turn holds cfg_attchk_base and cfg_general_eqpchk lists. Constructors run the optional hotfix
 * hook and then allocate their lists, so every list on a fresh object is empty rather than null.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_gmis_dict : SerializableDictionary<int, cfg_general_gmis> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_gmis_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_gmis {
    public System.Collections.Generic.List<cfg_general_awd> awd;
    public int id;
    public int opentm;
    /// <summary>
    /// Each goal created by its own constructor has both inner lists allocated, but adding a goal
    /// here does not create any entries inside it.
    /// </summary>
    public System.Collections.Generic.List<cfg_general_goal> goal;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_gmis() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.awd = new System.Collections.Generic.List<cfg_general_awd>();
        this.goal = new System.Collections.Generic.List<cfg_general_goal>();
    }
}
[System.Serializable]
public class cfg_general_goal {
    public System.Collections.Generic.List<cfg_attchk_base> attchk;
    public System.Collections.Generic.List<cfg_general_eqpchk> eqpchk;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// The hook runs before attchk and eqpchk exist, so it sees both as null. They are then
    /// replaced with new empty lists.
    /// </summary>
    public cfg_general_goal() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        attchk = new System.Collections.Generic.List<cfg_attchk_base>();
        eqpchk = new System.Collections.Generic.List<cfg_general_eqpchk>();
    }
}
