using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_mission
{
    public int id;
    public int radio;
    public string openui;
    public int level;
    public int mis;
    public string desc;

    public cfg_client_general_mission()
    {
        this.openui = string.Empty;
        this.desc = string.Empty;
    }
}
