/*
 * Serializable record holding one int, pos; the constructor calls the delegate only if one is set.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_avatar_pos{
  
  public int pos;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_avatar_pos() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
