using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_sex_carr
{
    public int carr;
    public List<int> tpids;
    public string righteqp;
    public int rx;
    public int ry;
    public string lefteqp;
    public int lx;
    public int ly;

    public cfg_client_general_sex_carr()
    {
        this.tpids = new List<int>();
        this.righteqp = string.Empty;
        this.lefteqp = string.Empty;
    }
}
