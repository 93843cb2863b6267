using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_tpid
{
    public int id;
    public string img;
    public string operate;
    public int card;

    public cfg_client_general_tpid()
    {
        this.img = string.Empty;
        this.operate = string.Empty;
    }
}
