using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_buff
{
    public int id;
    public int lvl;
    public string desc;

    public cfg_client_general_buff()
    {
        this.desc = string.Empty;
    }
}
