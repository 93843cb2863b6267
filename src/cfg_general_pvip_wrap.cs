/*
 * Describes one serializable cfg_general_pvip block with two integers and four award lists. Each
 * list element type wraps its own cfg_general_itm list, and two of them add an integer gld. Every
 * constructor calls its optional hotfix delegate first and then allocates its lists. A new block
 * therefore has four empty outer lists, and each award object appended later brings its own empty
 * itm list.
 */
using System;
using XLua;

/// <summary>
/// There is no dictionary wrapper for this class, so it stands as a single block rather than an
/// int-keyed table.
/// </summary>
[System.Serializable]
public class cfg_general_pvip {
    public int meriacc;
    public System.Collections.Generic.List<cfg_general_spec_awd> spec_awd;
    public System.Collections.Generic.List<cfg_general_svip_awd> svip_awd;
    public System.Collections.Generic.List<cfg_general_yp_awd> yp_awd;
    public System.Collections.Generic.List<cfg_general_new_awd> new_awd;
    public int expmul;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// All four lists are assigned after the hook returns, so the hook sees each as null and any
    /// list it sets is overwritten here.
    /// </summary>
    public cfg_general_pvip() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        spec_awd = new System.Collections.Generic.List<cfg_general_spec_awd>();
        svip_awd = new System.Collections.Generic.List<cfg_general_svip_awd>();
        yp_awd = new System.Collections.Generic.List<cfg_general_yp_awd>();
        new_awd = new System.Collections.Generic.List<cfg_general_new_awd>();
    }
}
/// <summary>
/// spec_awd and new_awd elements carry only an itm list. svip_awd and yp_awd elements add an int
/// gld next to theirs.
/// </summary>
[System.Serializable]
public class cfg_general_spec_awd {
    public System.Collections.Generic.List<cfg_general_itm> itm;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_spec_awd() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.itm = new System.Collections.Generic.List<cfg_general_itm>();
    }
}
[System.Serializable]
public class cfg_general_svip_awd {
    public System.Collections.Generic.List<cfg_general_itm> itm;
    /// <summary>
    /// gld defaults to 0 when a record is built in code, since the constructor initialises only
    /// itm.
    /// </summary>
    public int gld;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_svip_awd() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.itm = new System.Collections.Generic.List<cfg_general_itm>();
    }
}
[System.Serializable]
public class cfg_general_yp_awd {
    public System.Collections.Generic.List<cfg_general_itm> itm;
    public int gld;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_yp_awd() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.itm = new System.Collections.Generic.List<cfg_general_itm>();
    }
}
[System.Serializable]
public class cfg_general_new_awd {
    public System.Collections.Generic.List<cfg_general_itm> itm;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_new_awd() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        this.itm = new System.Collections.Generic.List<cfg_general_itm>();
    }
}
