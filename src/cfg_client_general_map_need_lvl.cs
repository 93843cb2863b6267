using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_map_need_lvl
{
    public int mapid;
    public int carrlvl;

    public cfg_client_general_map_need_lvl()
    {
    }
}
