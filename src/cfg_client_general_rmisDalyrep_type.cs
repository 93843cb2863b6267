using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_rmisDalyrep_type
{
    public int id;
    public List<int> rmis;

    public cfg_client_general_rmisDalyrep_type()
    {
        this.rmis = new List<int>();
    }
}
