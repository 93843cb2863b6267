/*
 * Serializable wrapper around one cfg_item_gen_itm list, referenced from
 * cfg_item_rate_adjust.gen_itm_min_grp.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class cfg_item_gen_itm_min_grp{
  // List
  public List<cfg_item_gen_itm> gen_itm;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_gen_itm_min_grp() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    // Set after the delegate call, so the list starts empty.
    this.gen_itm = new List<cfg_item_gen_itm>();
  }
}
