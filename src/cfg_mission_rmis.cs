/*
 * Serializable record combining several ints with nested configuration. It holds a
 * cfg_mission_rqual_dict keyed by int, lists of cfg_attchk_base, cfg_mission_mis and
 * cfg_mission_clan entries, and a cfg_mission_buydaly. The constructor creates all five reference
 * fields, so none of them starts as null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_rmis
{
    public int type;
    public List<cfg_attchk_base> attchk;
    public int rmis_share;
    public int id;
    public cfg_mission_rqual_dict rqual;
    public List<cfg_mission_mis> mis;
    public int rmisarryid;
    public List<cfg_mission_clan> clan;
    public int dalycnt;
    public int replace_qual_rmis;
    public cfg_mission_buydaly buydaly;
    public int wm;
    public int appawd;

    public cfg_mission_rmis() : base() 
    {
        this.attchk = new List<cfg_attchk_base>();
        this.rqual = new cfg_mission_rqual_dict();
        this.mis = new List<cfg_mission_mis>();
        this.clan = new List<cfg_mission_clan>();
        this.buydaly = new cfg_mission_buydaly();
    }
}
