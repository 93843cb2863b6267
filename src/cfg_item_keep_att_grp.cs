/*
 * Serializable record of five ints (grdlvl, aw, aw_sk, aw_sk_lvl, stn), listed in
 * cfg_item_cost_eqp.keep_att_grp; all default to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_keep_att_grp{
  
  public int grdlvl;
  public int aw;
  public int aw_sk;
  public int aw_sk_lvl;
  public int stn;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_keep_att_grp() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
