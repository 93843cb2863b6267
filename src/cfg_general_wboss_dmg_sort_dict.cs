/*
 * Serializable dictionary from int keys to cfg_general_wboss_dmg_sort entries, with no added
 * members.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_wboss_dmg_sort_dict : SerializableDictionary<int, cfg_general_wboss_dmg_sort>
{
}
