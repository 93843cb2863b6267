using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_broad_boss_boss
{
    public string type;
    public string desc;
    public List<int> mapid;
    public int mid;

    public cfg_client_general_broad_boss_boss()
    {
        this.type = string.Empty;
        this.desc = string.Empty;
        this.mapid = new List<int>();
    }
}
