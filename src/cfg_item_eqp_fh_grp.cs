/*
 * Serializable record of an int id and a cfg_item_fh_lvl_dict; the constructor creates the
 * dictionary empty after the delegate check.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_eqp_fh_grp{
  
  public int id;
  public cfg_item_fh_lvl_dict fh_lvl;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_eqp_fh_grp() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    this.fh_lvl = new cfg_item_fh_lvl_dict();
  }
}
