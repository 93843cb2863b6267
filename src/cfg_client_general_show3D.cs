using System;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_show3D
{
    public int tpid;
    public int cid;
    public float scale;
    public int ori;
    public int y;
    public int x;

    public cfg_client_general_show3D()
    {
    }
}
