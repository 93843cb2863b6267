using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_bk_skill
{
    public int bkid;
    public List<cfg_client_general_id> id;

    public cfg_client_general_bk_skill()
    {
        this.id = new List<cfg_client_general_id>();
    }
}
