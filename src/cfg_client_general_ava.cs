using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_ava
{
    public int id;
    public int pos;

    public cfg_client_general_ava()
    {
    }
}
