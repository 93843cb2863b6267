using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_broad_citywar_buybuff
{
    public int tp;
    public List<cfg_client_general_buff> buff;

    public cfg_client_general_broad_citywar_buybuff()
    {
        this.buff = new List<cfg_client_general_buff>();
    }
}
