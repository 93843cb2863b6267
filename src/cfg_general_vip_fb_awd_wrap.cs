/*
 * Declares three serializable types. cfg_general_vip_fb_awd pairs an integer vip with an item
 * list. cfg_general_arena_grade_awd_dict maps int keys to cfg_general_arena_grade_awd records,
 * each holding six integers and an item list. Every constructor runs its class's optional static
 * hotfix hook, then creates any item list, so lists start empty and non-null.
 */
using System;
using XLua;

/// <summary>
/// Standalone class with no dictionary wrapper in this file, unlike the arena grade records below.
/// </summary>
[System.Serializable]
public class cfg_general_vip_fb_awd {
    public System.Collections.Generic.List<cfg_general_itm> itm;
    public int vip;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_vip_fb_awd() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.itm = new System.Collections.Generic.List<cfg_general_itm>();
    }
}
[System.Serializable]
public class cfg_general_arena_grade_awd_dict : SerializableDictionary<int, cfg_general_arena_grade_awd> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_arena_grade_awd_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
/// <summary>
/// ptmin and ptmax are stored as independent ints; this class neither orders nor validates them,
/// and both default to 0.
/// </summary>
[System.Serializable]
public class cfg_general_arena_grade_awd {
    public int skexp;
    public int ptmax;
    public int w_hexpt;
    public int id;
    public int ptmin;
    public int hexp;
    public System.Collections.Generic.List<cfg_general_itm> itm;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_arena_grade_awd() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        // Assigned after the hook returns, so a fresh record has itm.Count == 0.
        this.itm = new System.Collections.Generic.List<cfg_general_itm>();
    }
}
