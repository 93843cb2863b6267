using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_gift_item
{
    public int tpid;
    public int flvl;
    public int flag;
    public int cnt;

    public cfg_client_general_gift_item()
    {
    }
}
