/*
 * Collects six small serializable record classes, each built the same way: run the optional static
 * hotfix hook, then create any list. Three of them, cfg_general_pet_breeder_chk,
 * cfg_general_slvl_chk and cfg_general_noblv_chk, are the element types of lists on
 * cfg_general_awdact_target. The rest are flat integer records, apart from one that carries an
 * award list.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_w_hexp_rnk_awd_ex {
    /// <summary>
    /// The only class in this file with a container. It is created in the constructor, so awd
    /// starts empty while need_w_hexpt starts at 0.
    /// </summary>
    public System.Collections.Generic.List<cfg_general_awd> awd;
    public int need_w_hexpt;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_w_hexp_rnk_awd_ex() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.awd = new System.Collections.Generic.List<cfg_general_awd>();
    }
}
[System.Serializable]
public class cfg_general_clan_pl_awd {
    /// <summary>
    /// Eight integer fields with no containers or defaults beyond 0. The constructor only runs the
    /// hook.
    /// </summary>
    public int conq_clan_max_per;
    public int yb_rat;
    public int clanter_rate;
    public int conq_clan_lvl_rate;
    public int suply_lvl_rate;
    public int gldyb_max_per;
    public int clanter_id;
    public int gld_rat;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_clan_pl_awd() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_contrast {
    /// <summary>
    /// Single integer record; sell is 0 until a loader or caller assigns it.
    /// </summary>
    public int sell;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_contrast() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_pet_breeder_chk {
    /// <summary>
    /// Element type of cfg_general_awdact_target.pet_breeder_chk; one integer per entry.
    /// </summary>
    public int lvl;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_pet_breeder_chk() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_slvl_chk {
    /// <summary>
    /// Element type of cfg_general_awdact_target.slvl_chk, pairing idx with chapter as two
    /// independent ints.
    /// </summary>
    public int idx;
    public int chapter;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_slvl_chk() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_noblv_chk {
    /// <summary>
    /// Element type of cfg_general_awdact_target.noblv_chk; it has the same single-int shape as
    /// cfg_general_pet_breeder_chk but is a distinct type.
    /// </summary>
    public int lvl;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_noblv_chk() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
