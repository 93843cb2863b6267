using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_combpt_zdl
{
    public string attname;
    public int per;

    public cfg_client_general_combpt_zdl()
    {
        this.attname = string.Empty;
    }
}
