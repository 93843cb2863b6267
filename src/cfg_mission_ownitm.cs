/*
 * Serializable record of two ints, tpid and cnt, left at their default values.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_ownitm
{
    public int tpid;
    public int cnt;

    public cfg_mission_ownitm() : base() 
    {
    }
}
