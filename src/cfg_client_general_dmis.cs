using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_dmis
{
    public int tp;
    public cfg_client_general_sort sort;
    public List<cfg_client_general_d> d;

    public cfg_client_general_dmis()
    {
        this.sort = new cfg_client_general_sort();
        this.d = new List<cfg_client_general_d>();
    }
}
