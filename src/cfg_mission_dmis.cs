/*
 * Serializable record with ints idx and id plus a list of cfg_attchk_base entries and a list of
 * cfg_mission_dmis_goal objects. Both lists start empty rather than null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_dmis
{
    public List<cfg_attchk_base> attchk;
    public List<cfg_mission_dmis_goal> goal;
    public int idx;
    public int id;

    public cfg_mission_dmis() : base() 
    {
        this.attchk = new List<cfg_attchk_base>();
        this.goal = new List<cfg_mission_dmis_goal>();
    }
}
