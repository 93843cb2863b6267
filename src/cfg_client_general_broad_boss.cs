using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_broad_boss
{
    public int tp;
    public List<cfg_client_general_broad_boss_boss> boss;

    public cfg_client_general_broad_boss()
    {
        this.boss = new List<cfg_client_general_broad_boss_boss>();
    }
}
