/*
 * Another cfg_att_base subtype with no fields of its own; it differs from the base only by type
 * and the delegate check.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_forge_sp_att : cfg_att_base{
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_forge_sp_att() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
