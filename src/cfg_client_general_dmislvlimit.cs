using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_dmislvlimit
{
    public int tp;
    public List<cfg_client_general_d> d;

    public cfg_client_general_dmislvlimit()
    {
        this.d = new List<cfg_client_general_d>();
    }
}
