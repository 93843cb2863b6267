using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_bookSkill
{
    public List<cfg_client_general_bk_skill> bk_skill;

    public cfg_client_general_bookSkill()
    {
        this.bk_skill = new List<cfg_client_general_bk_skill>();
    }
}
