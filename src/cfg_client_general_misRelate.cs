using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_misRelate
{
    public int id;
    public List<int> rel;

    public cfg_client_general_misRelate()
    {
        this.rel = new List<int>();
    }
}
