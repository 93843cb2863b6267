/*
 * Serializable map from int keys to cfg_item_forge_lvl_att entries; it adds only the constructor
 * delegate check to SerializableDictionary.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_forge_lvl_att_dict : SerializableDictionary<int, cfg_item_forge_lvl_att>{
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_forge_lvl_att_dict() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
