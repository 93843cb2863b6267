using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_pvipCharge
{
    public List<cfg_client_general_tpid> tpid;

    public cfg_client_general_pvipCharge()
    {
        this.tpid = new List<cfg_client_general_tpid>();
    }
}
