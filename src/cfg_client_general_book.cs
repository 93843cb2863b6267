using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_book
{
    public int bktype;
    public List<cfg_client_general_camp> camp;
    public List<cfg_client_general_carr> carr;

    public cfg_client_general_book()
    {
        this.camp = new List<cfg_client_general_camp>();
        this.carr = new List<cfg_client_general_carr>();
    }
}
