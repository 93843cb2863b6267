/*
 * Serializable record pairing a name string with a cfg_item_att_lvl_dict, both given empty,
 * non-null values on construction.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_addition_att_lvl{
  
  public string name;
  public cfg_item_att_lvl_dict att_lvl;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_addition_att_lvl() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
    // These assignments run after the delegate call, so anything the delegate put in name or
    // att_lvl is replaced by these defaults.
    this.name = string.Empty;
    this.att_lvl = new cfg_item_att_lvl_dict();
  }
}
