using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_combptAllSkill
{
    public int lvl;
    public int per;

    public cfg_client_general_combptAllSkill()
    {
    }
}
