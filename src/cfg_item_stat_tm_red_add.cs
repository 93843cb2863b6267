/*
 * Serializable record of two ints, redtm and stid, listed by cfg_item_normal_att.stat_tm_red_add.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_stat_tm_red_add{
  
  public int redtm;
  public int stid;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_stat_tm_red_add() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
