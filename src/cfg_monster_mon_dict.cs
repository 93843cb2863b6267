/*
 * Serializable dictionary mapping int keys to cfg_monster_mon records.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_monster_mon_dict : SerializableDictionary<int, cfg_monster_mon>
{
    public cfg_monster_mon_dict() : base() {}
}
