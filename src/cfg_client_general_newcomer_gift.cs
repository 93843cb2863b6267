using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_newcomer_gift
{
    public List<cfg_client_general_gift> gift;

    public cfg_client_general_newcomer_gift()
    {
        this.gift = new List<cfg_client_general_gift>();
    }
}
