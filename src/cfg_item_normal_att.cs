/*
 * Extends cfg_att_base with a list of cfg_item_stat_tm_red_add entries.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class cfg_item_normal_att : cfg_att_base{
  // List
  public List<cfg_item_stat_tm_red_add> stat_tm_red_add; 
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_normal_att() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    // Set after the delegate call, so a fresh instance holds an empty, non-null list.
    this.stat_tm_red_add = new List<cfg_item_stat_tm_red_add>();
  }
}
