/*
 * Serializable record pairing an int cnt with a list of cfg_mission_pos entries that starts empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_pzkp
{
    public List<cfg_mission_pos> pos;
    public int cnt;

    public cfg_mission_pzkp() : base() 
    {
        this.pos = new List<cfg_mission_pos>();
    }
}
