/*
 * Serializable dictionary from int keys to cfg_general_chess_game entries, with no added members.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_chess_game_dict : SerializableDictionary<int, cfg_general_chess_game>
{
}
