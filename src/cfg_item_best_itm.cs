/*
 * Serializable record holding a single int id, kept in lists by cfg_item_rate_adjust.best_itm.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_best_itm{
  
  public int id;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_best_itm() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
