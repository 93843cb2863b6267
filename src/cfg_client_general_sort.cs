using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_sort
{
    public List<int> ids;

    public cfg_client_general_sort()
    {
        this.ids = new List<int>();
    }
}
