using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_hideAGBtnConf
{
    public List<cfg_client_general_finMline> finMline;

    public cfg_client_general_hideAGBtnConf()
    {
        this.finMline = new List<cfg_client_general_finMline>();
    }
}
