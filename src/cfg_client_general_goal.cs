using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_goal
{
    public int id;
    public List<cfg_client_general_mis> mis;

    public cfg_client_general_goal()
    {
        this.mis = new List<cfg_client_general_mis>();
    }
}
