/*
 * Models a serializable configuration block: one cfg_general_fingerguess holds two int-keyed
 * dictionaries and three integers. role maps to flat cfg_general_role records. fg maps to
 * cfg_general_fg, which owns an attchk list and a grp dictionary; each cfg_general_grp owns a list
 * of cfg_general_r pairs of id and rate. Every constructor calls its optional static hotfix hook
 * first and then creates its own containers, so a new root has empty role and fg dictionaries.
 * Inner grp and r containers are created only as those objects are built.
 */
using System;
using XLua;

/// <summary>
/// Unlike most classes here, the root has no dictionary wrapper of its own, so it represents one
/// block rather than an int-keyed table.
/// </summary>
[System.Serializable]
public class cfg_general_fingerguess {
    public cfg_general_role_dict role;
    public int winyb;
    public int maxbuyrec;
    public cfg_general_fg_dict fg;
    public int failretper;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// role and fg are assigned after the hook returns, so the hook observes them as null.
    /// </summary>
    public cfg_general_fingerguess() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        role = new cfg_general_role_dict();
        fg = new cfg_general_fg_dict();
    }
}
[System.Serializable]
public class cfg_general_role_dict : SerializableDictionary<int, cfg_general_role> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_role_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
/// <summary>
/// Eight integer fields with no containers. The constructor only runs the hook, and every field
/// stays 0 until assigned.
/// </summary>
[System.Serializable]
public class cfg_general_role {
    public int nid;
    public int itmtpid;
    public int qual;
    public int id;
    public int ppt;
    public int cost_ppt;
    public int cost_bpt;
    public int bpt;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_role() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_fg_dict : SerializableDictionary<int, cfg_general_fg> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_fg_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
/// <summary>
/// attchk reuses cfg_attchk_base, the same element type that other tables here use for their attchk
/// lists.
/// </summary>
[System.Serializable]
public class cfg_general_fg {
    public System.Collections.Generic.List<cfg_attchk_base> attchk;
    public int lvl;
    public cfg_general_grp_dict grp;
    public int rolecnt;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_fg() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        // Both containers are created per instance, so two cfg_general_fg objects never share an
        // attchk list or a grp dictionary.
        attchk = new System.Collections.Generic.List<cfg_attchk_base>();
        grp = new cfg_general_grp_dict();
    }
}
[System.Serializable]
public class cfg_general_grp_dict : SerializableDictionary<int, cfg_general_grp> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_grp_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_grp {
    public int vip;
    /// <summary>
    /// r is a list of cfg_general_r records. It is created in the constructor, so a new group
    /// starts with r.Count == 0.
    /// </summary>
    public System.Collections.Generic.List<cfg_general_r> r;
    public int gld_cost;
    public int gid;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_grp() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        r = new System.Collections.Generic.List<cfg_general_r>();
    }
}
[System.Serializable]
public class cfg_general_r {
    /// <summary>
    /// Pairs an id with a rate. Both are plain ints, and this class applies no range checks to
    /// either.
    /// </summary>
    public int id;
    public int rate;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_r() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
