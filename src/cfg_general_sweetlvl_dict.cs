/*
 * Serializable dictionary from int keys to cfg_general_sweetlvl entries, with no added members.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_sweetlvl_dict : SerializableDictionary<int, cfg_general_sweetlvl>
{
}
