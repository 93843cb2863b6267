using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_lines_show
{
    public List<cfg_client_general_line> line;

    public cfg_client_general_lines_show()
    {
        this.line = new List<cfg_client_general_line>();
    }
}
