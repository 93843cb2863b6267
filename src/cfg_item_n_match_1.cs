/*
 * Serializable wrapper around a cfg_item_match_chk list. It forms the middle level of the nesting
 * that runs from cfg_item_cost_eqp.n_match_1 down to cfgchk entries.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class cfg_item_n_match_1{
  
  public List<cfg_item_match_chk> match_chk;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_n_match_1() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    this.match_chk = new List<cfg_item_match_chk>();
  }
}
