/*
 * Serializable record of five int fields and two strings, obj and name. The constructor sets both
 * strings to empty instead of leaving them null.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_monster_mon
{
    public int mid;
    public int boss;
    public int collect_tar;
    public int free_talk;
    public int size;
    public string obj;
    public string name;

    public cfg_monster_mon() : base() 
    {
        this.obj = string.Empty;
        this.name = string.Empty;
    }
}
