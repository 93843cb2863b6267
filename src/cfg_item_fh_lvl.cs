/*
 * Serializable record of the four ints faillvl, fhpt, lvl and rate plus a list of cfg_item_att; it
 * is the value type of cfg_item_fh_lvl_dict.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class cfg_item_fh_lvl{
  
  public int faillvl;
  public int fhpt;
  public int lvl;
  public int rate;
  public List<cfg_item_att> att;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_fh_lvl() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    // Created after the delegate call, so a new instance starts with an empty, non-null att list.
    this.att = new List<cfg_item_att>();
  }
}
