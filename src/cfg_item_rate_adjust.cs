/*
 * Serializable record of the ints mincnt and maxcnt plus lists of cfg_item_best_itm,
 * cfg_item_gen_itm_max_grp and cfg_item_gen_itm_min_grp. cfg_item_itm_merge_grp keeps a list of
 * these in rate_adjust.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class cfg_item_rate_adjust{
  
  public List<cfg_item_best_itm> best_itm;
  public int mincnt;
  public int maxcnt;
  public List<cfg_item_gen_itm_max_grp> gen_itm_max_grp; 
  public List<cfg_item_gen_itm_min_grp> gen_itm_min_grp;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_rate_adjust() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    // The three lists are created after the delegate call, replacing anything it assigned, while
    // mincnt and maxcnt remain 0.
    this.best_itm = new List<cfg_item_best_itm>();
    this.gen_itm_max_grp = new List<cfg_item_gen_itm_max_grp>();
    this.gen_itm_min_grp = new List<cfg_item_gen_itm_min_grp>();
  }
}
