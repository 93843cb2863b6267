using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_camp_carr
{
    public int carr_id;
    public List<int> bkid;

    public cfg_client_general_camp_carr()
    {
        this.bkid = new List<int>();
    }
}
