/*
 * Serializable record holding one int, grpid; cfg_item_gen_itm keeps a list of these in
 * eqp_dropatt.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_eqp_dropatt{
  
  public int grpid;
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_eqp_dropatt() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
