/*
 * Serializable dictionary mapping int keys to cfg_mission_rqual records.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_rqual_dict : SerializableDictionary<int, cfg_mission_rqual>
{
    public cfg_mission_rqual_dict() : base() {}
}
