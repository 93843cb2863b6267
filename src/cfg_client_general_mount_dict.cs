using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_mount_dict : SerializableDictionary<int, cfg_client_general_mount>
{
}

[Serializable]
public class cfg_client_general_mount
{
    public int qual;
    public int avatar;

    public cfg_client_general_mount()
    {
    }
}
