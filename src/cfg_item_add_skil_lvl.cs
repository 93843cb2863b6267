/*
 * Serializable record of two ints, lvl and skid; the constructor passes the new instance to
 * _c__Hotfix0_ctor only when that delegate is non-null.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_add_skil_lvl{
  
  public int lvl;
  public int skid;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_add_skil_lvl() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
