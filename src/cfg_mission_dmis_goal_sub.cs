/*
 * Serializable record of the parameters one goal entry may carry: mostly ints, plus the int lists
 * ltpid and monid, which start empty rather than null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_dmis_goal_sub
{
    public int pt;
    public List<int> ltpid;
    public int cnt;
    public int diff;
    public int fin_cnt;
    public int mistp;
    public int lvl;
    public int yb;
    public List<int> monid;
    public int bndyb;
    public int typeid;

    public cfg_mission_dmis_goal_sub() : base()
    {
        this.ltpid = new List<int>();
        this.monid = new List<int>();
    }
}
