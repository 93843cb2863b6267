using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_gift
{
    public int carr;
    public int carrlvl;
    public int itmid;
    public string title;
    public string desc;
    public string titleImg;
    public string descImg;
    public List<cfg_client_general_gift_item> item;
    public int level;
    public int id;
    public List<string> dropid;

    public cfg_client_general_gift()
    {
        this.title = string.Empty;
        this.desc = string.Empty;
        this.titleImg = string.Empty;
        this.descImg = string.Empty;
        this.item = new List<cfg_client_general_gift_item>();
        this.dropid = new List<string>();
    }
}
