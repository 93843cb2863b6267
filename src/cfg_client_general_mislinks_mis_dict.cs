using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_mislinks_mis_dict : SerializableDictionary<int, cfg_client_general_mislinks_mis>
{
}
