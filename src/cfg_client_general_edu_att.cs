using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_edu_att
{
    public int id;
    public List<cfg_client_general_att> att;

    public cfg_client_general_edu_att()
    {
        this.att = new List<cfg_client_general_att>();
    }
}
