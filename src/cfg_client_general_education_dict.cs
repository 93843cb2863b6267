using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_education_dict : SerializableDictionary<int, cfg_client_general_education>
{
}

[Serializable]
public class cfg_client_general_education
{
    public int id;
    public List<cfg_client_general_line> line;
    public int timecard;

    public cfg_client_general_education()
    {
        this.line = new List<cfg_client_general_line>();
    }
}
