using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_permanentItems
{
    public List<cfg_client_general_tp> tp;
    public int camp;

    public cfg_client_general_permanentItems()
    {
        this.tp = new List<cfg_client_general_tp>();
    }
}
