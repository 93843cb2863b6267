/*
 * Holds one serializable record of twelve integer settings with no containers. The constructor
 * only invokes the optional hotfix hook, so each field starts at 0.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_pet {
    public int actp_sub;
    public int max_ldist_ptper;
    public int petpk_l_ptper;
    public int exp_add;
    public int petpk_ldis_ptper;
    public int petpk_w_ptper;
    public int max_grid;
    public int skslot;
    public int actp_sub_tm;
    public int actp_add;
    public int actp_add_tm;
    public int exp_add_tm;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_pet() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
