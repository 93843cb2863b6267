/*
 * Serializable dictionary from int keys to cfg_general_buy_lvlsh_fast_cnt rows, with no added
 * members.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_buy_lvlsh_fast_cnt_dict : SerializableDictionary<int, cfg_general_buy_lvlsh_fast_cnt>
{
}
