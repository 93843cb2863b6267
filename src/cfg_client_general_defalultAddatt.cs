/*
 * Holds a list of cfg_client_general_lvl entries, which starts empty rather than null. It shares
 * its entry type with defalultEqpStone.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_defalultAddatt
{
    //强化石等级 -> 每一级的加成（属性id）
    public List<cfg_client_general_lvl> lvl;

    public cfg_client_general_defalultAddatt()
    {
        lvl = new List<cfg_client_general_lvl>();
    }
}
