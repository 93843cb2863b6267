/*
 * Serializable dictionary from int keys to cfg_general_mission_tar entries, with no added members.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_mission_tar_dict : SerializableDictionary<int, cfg_general_mission_tar>
{
}
