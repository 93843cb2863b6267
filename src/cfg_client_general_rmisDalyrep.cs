using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_rmisDalyrep
{
    public List<cfg_client_general_rmisDalyrep_type> type;

    public cfg_client_general_rmisDalyrep()
    {
        this.type = new List<cfg_client_general_rmisDalyrep_type>();
    }
}
