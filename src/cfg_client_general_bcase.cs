using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_bcase
{
    public int id;
    public int tp;
    public string msg;

    public cfg_client_general_bcase()
    {
        this.msg = string.Empty;
    }
}
