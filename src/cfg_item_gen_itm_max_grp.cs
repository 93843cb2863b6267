/*
 * Serializable record of a cfg_item_gen_itm list and a cfg_item_attchk list; unlike
 * cfg_item_gen_itm_min_grp, it also carries attchk.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class cfg_item_gen_itm_max_grp{
  // List
  public List<cfg_item_gen_itm> gen_itm;
  public List<cfg_item_attchk> attchk;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_gen_itm_max_grp() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    // Both lists are replaced with new empty ones after the delegate call, overwriting anything it
    // set.
    this.gen_itm = new List<cfg_item_gen_itm>();
    this.attchk = new List<cfg_item_attchk>();
  }
}
