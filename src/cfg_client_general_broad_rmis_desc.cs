using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_broad_rmis_desc
{
    public int tp;
    public List<cfg_client_general_rmis> rmis;

    public cfg_client_general_broad_rmis_desc()
    {
        this.rmis = new List<cfg_client_general_rmis>();
    }
}
