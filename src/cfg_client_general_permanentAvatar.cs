using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_permanentAvatar
{
    public List<cfg_client_general_show3D> show3D;

    public cfg_client_general_permanentAvatar()
    {
        this.show3D = new List<cfg_client_general_show3D>();
    }
}
