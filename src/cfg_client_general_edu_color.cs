using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_edu_color
{
    public string type;
    public string color;
    public string bg;

    public cfg_client_general_edu_color()
    {
        this.type = string.Empty;
        this.color = string.Empty;
        this.bg = string.Empty;
    }
}
