/*
 * Serializable map from string keys to cfg_item_addition_att_lvl entries; it adds only the
 * constructor delegate check to SerializableDictionary.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_addition_att_lvl_dict : SerializableDictionary<string, cfg_item_addition_att_lvl>{
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_addition_att_lvl_dict() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
