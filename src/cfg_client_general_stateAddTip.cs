using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_stateAddTip_dict : SerializableDictionary<int, cfg_client_general_stateAddTip>
{
}

[Serializable]
public class cfg_client_general_stateAddTip
{
    public int id;

    public cfg_client_general_stateAddTip()
    {
    }
}
