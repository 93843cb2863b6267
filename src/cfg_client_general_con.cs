using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_con
{
    public int arg;
    public bool once;
    public string desc;

    public cfg_client_general_con()
    {
        this.desc = string.Empty;
    }
}
