/*
 * Defines one serializable record of nine integer settings, cfg_general_auc, and an int-keyed
 * serializable dictionary that holds such records. Both constructors call an optional XLua hotfix
 * delegate when one is assigned, and otherwise leave every field at its default of 0.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_auc_dict : SerializableDictionary<int, cfg_general_auc> {
    /// <summary>
    /// The delegate is static, so every instance of this class shares one hook. While it is null,
    /// construction does nothing beyond the base dictionary's own setup.
    /// </summary>
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_auc_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_auc {
    /// <summary>
    /// None of the nine integers is initialised, so a record built in code reads 0 for each until a
    /// loader or caller sets it.
    /// </summary>
    public int yb_rent;
    public int init_space;
    public int expire_tm;
    public int gld_rent;
    public int buy_space_yb;
    public int tp;
    public int max_space;
    public int tex;
    public int stall_cnt;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_auc() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
