using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_tower
{
    public cfg_client_general_lvlmis_dict lvlmis;

    public cfg_client_general_tower()
    {
        this.lvlmis = new cfg_client_general_lvlmis_dict();
    }
}
