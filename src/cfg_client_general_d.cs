using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_d
{
    public int id;
    public string action;
    public int level;

    public cfg_client_general_d()
    {
        this.action = string.Empty;
    }
}
