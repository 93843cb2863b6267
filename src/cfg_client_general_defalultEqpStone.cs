/*
 * Holds a list of cfg_client_general_lvl entries, which starts empty rather than null. It shares
 * its entry type with defalultAddatt.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_defalultEqpStone
{
    //强化石等级 -> 每一级的加成（装备部位）
    public List<cfg_client_general_lvl> lvl;

    public cfg_client_general_defalultEqpStone()
    {
        lvl = new List<cfg_client_general_lvl>();
    }
}
