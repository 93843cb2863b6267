/*
 * Serializable record of six int fields plus a cfg_mission_qual_grp_dict, which the constructor
 * creates empty so it does not start as null.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_rqual
{
    public int appawd;
    public int freecnt;
    public int reflushmis;
    public int id;
    public int rand_qual;
    public cfg_mission_qual_grp_dict qual_grp;

    public cfg_mission_rqual() : base() 
    {
        this.qual_grp = new cfg_mission_qual_grp_dict();
    }
}
