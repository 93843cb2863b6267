/*
 * Serializable dictionary mapping int keys to cfg_mission_rmis records.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_rmis_dict : SerializableDictionary<int, cfg_mission_rmis>
{
    public cfg_mission_rmis_dict() : base() {}
}
