using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_vipawd
{
    public int camp;
    public List<cfg_client_general_sex> sex;

    public cfg_client_general_vipawd()
    {
        this.sex = new List<cfg_client_general_sex>();
    }
}
