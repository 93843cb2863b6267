using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_rmis
{
    public int misid;
    public string desc;

    public cfg_client_general_rmis()
    {
        this.desc = string.Empty;
    }
}
