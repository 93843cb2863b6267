/*
 * Serializable record of the ints cnt and keep_att, a desc string, and lists of
 * cfg_item_keep_att_grp, cfg_item_n_match_1, cfg_item_attchk and cfg_item_cfgchk entries.
 * cfg_item_itm_merge_grp keeps lists of these in its cost_eqp field.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class cfg_item_cost_eqp{
  
  public List<cfg_item_keep_att_grp> keep_att_grp;
  public List<cfg_item_n_match_1> n_match_1;
  public int cnt;
  public string desc;
  public int keep_att;
  public List<cfg_item_attchk> attchk; 
  public List<cfg_item_cfgchk> cfgchk;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_cost_eqp() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    // These assignments follow the delegate call, so a fresh instance has four empty lists and an
    // empty desc, with cnt and keep_att at 0. Anything the delegate assigned to these fields is
    // overwritten.
    this.keep_att_grp = new List<cfg_item_keep_att_grp>();
    this.n_match_1 = new List<cfg_item_n_match_1>();
    this.desc = string.Empty;
    this.attchk = new List<cfg_item_attchk>();
    this.cfgchk = new List<cfg_item_cfgchk>();
  }
}
