/*
 * Serializable wrapper around one cfg_item_cfgchk list, created empty after the delegate check;
 * cfg_item_n_match_1 holds lists of these.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class cfg_item_match_chk{
  
  public List<cfg_item_cfgchk> cfgchk;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_match_chk() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    this.cfgchk = new List<cfg_item_cfgchk>();
  }
}
