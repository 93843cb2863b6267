using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_finMline
{
    public int id;

    public cfg_client_general_finMline()
    {
    }
}
