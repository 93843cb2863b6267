using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_clientgoal
{
    public List<cfg_client_general_goal> goal;

    public cfg_client_general_clientgoal()
    {
        this.goal = new List<cfg_client_general_goal>();
    }
}
