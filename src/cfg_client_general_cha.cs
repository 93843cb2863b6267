using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_cha
{
    public int chaid;
    public float scale;
    public List<cfg_client_general_attchk> attchk;
    public List<cfg_client_general_ava> ava;
    public string ani;
    public int anix;
    public int aniy;
    public int radX;
    public float radY;
    public float radZ;
    public int x;
    public int y;
    public int shakeSpeed;
    public int rangY;

    public cfg_client_general_cha()
    {
        this.attchk = new List<cfg_client_general_attchk>();
        this.ava = new List<cfg_client_general_ava>();
        this.ani = string.Empty;
    }
}
