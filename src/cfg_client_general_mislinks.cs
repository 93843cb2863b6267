using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_mislinks
{
    public cfg_client_general_mislinks_mis_dict mis;

    public cfg_client_general_mislinks()
    {
        this.mis = new cfg_client_general_mislinks_mis_dict();
    }
}
