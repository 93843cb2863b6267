/*
 * Serializable map from int keys to cfg_item_itm_merge_grp entries; each entry also carries its
 * own id field, separate from the key.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_item_itm_merge_grp_dict : SerializableDictionary<int, cfg_item_itm_merge_grp>{
  private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
  public cfg_item_itm_merge_grp_dict() {
    if (_c__Hotfix0_ctor != null) {
      _c__Hotfix0_ctor(this);
    }
  }
}
