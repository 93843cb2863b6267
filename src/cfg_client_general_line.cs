using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_line
{
    public int show;
    public int min;
    public int max;
    public int line;
    public string name;
    public int iconid;
    public List<cfg_client_general_cha> cha;
    public int avatar;
    public float scale;
    public List<cfg_client_general_ava> ava;
    public int anix;
    public int aniy;
    public int radX;
    public float radY;
    public int y;
    public float rotationSpeed;
    public string rotationAxis;
    public float radZ;
    public int x;
    public int shakeSpeed;
    public int rangY;
    public int followid;
    public string img;

    public cfg_client_general_line()
    {
        this.name = string.Empty;
        this.cha = new List<cfg_client_general_cha>();
        this.ava = new List<cfg_client_general_ava>();
        this.rotationAxis = string.Empty;
        this.img = string.Empty;
    }
}
