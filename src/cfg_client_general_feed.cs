using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_feed
{
    public string type;
    public string desc;
    public bool once;
    public string res;
    public List<cfg_client_general_con> con;

    public cfg_client_general_feed()
    {
        this.type = string.Empty;
        this.desc = string.Empty;
        this.res = string.Empty;
        this.con = new List<cfg_client_general_con>();
    }
}
