using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_misTrackShowLevel
{
    public List<cfg_client_general_mission> mission;

    public cfg_client_general_misTrackShowLevel()
    {
        this.mission = new List<cfg_client_general_mission>();
    }
}
