using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_rmisClan
{
    public int id;
    public List<int> rmis;

    public cfg_client_general_rmisClan()
    {
        this.rmis = new List<int>();
    }
}
