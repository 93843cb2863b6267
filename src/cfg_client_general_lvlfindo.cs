using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_lvlfindo
{
    public List<cfg_client_general_lvl> lvl;

    public cfg_client_general_lvlfindo()
    {
        this.lvl = new List<cfg_client_general_lvl>();
    }
}
