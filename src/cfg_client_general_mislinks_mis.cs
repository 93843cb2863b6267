using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_mislinks_mis
{
    public int id;
    public List<cfg_client_general_link> link;

    public cfg_client_general_mislinks_mis()
    {
        this.link = new List<cfg_client_general_link>();
    }
}
