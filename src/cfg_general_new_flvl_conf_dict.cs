/*
 * Serializable dictionary from int keys to cfg_general_new_flvl_conf entries, with no added
 * members.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_new_flvl_conf_dict : SerializableDictionary<int, cfg_general_new_flvl_conf>
{
}
