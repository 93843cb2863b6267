using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_tp_itm
{
    public int carr;
    public List<int> tpid;
    public int camp;

    public cfg_client_general_tp_itm()
    {
        this.tpid = new List<int>();
    }
}
