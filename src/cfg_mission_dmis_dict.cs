/*
 * Serializable dictionary mapping int keys to cfg_mission_dmis records.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_dmis_dict : SerializableDictionary<int, cfg_mission_dmis>
{
    public cfg_mission_dmis_dict() : base() {}
}
