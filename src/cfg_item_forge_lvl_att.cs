/*
 * Extends cfg_att_base with an int lvl and serves as the value type of
 * cfg_item_forge_lvl_att_dict.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_forge_lvl_att : cfg_att_base{
  
  public int lvl; 
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_forge_lvl_att() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
