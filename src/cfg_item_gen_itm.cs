/*
 * Serializable record of the ints itmid, merg_brd and rate plus a cfg_item_eqp_dropatt list. Lists
 * of it appear in merge groups and in the max and min groups.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class cfg_item_gen_itm{
  
  public int itmid;
  public List<cfg_item_eqp_dropatt> eqp_dropatt;
  public int merg_brd;
  public int rate;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_gen_itm() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    // Assigned after the delegate call, so a fresh instance has an empty, non-null eqp_dropatt
    // list.
    this.eqp_dropatt = new List<cfg_item_eqp_dropatt>();
  }
}
