using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_broad_mall_items
{
    public int tp;
    public List<cfg_client_general_itm> itm;

    public cfg_client_general_broad_mall_items()
    {
        this.itm = new List<cfg_client_general_itm>();
    }
}
