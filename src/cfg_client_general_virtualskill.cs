using System;
using System.Collections.Generic;

/// <summary>
/// Virtual skill row linking a state id and a skill id.
/// </summary>
[Serializable]
public class cfg_client_general_virtualskill
{
    /// <summary>
    /// 虚技能状态ID
    /// </summary>
    public int stateid;
    /// <summary>
    /// 虚技能ID
    /// </summary>
    public int skid;
    /// <summary>
    /// 时效说明
    /// </summary>
    public string icon = string.Empty;
    /// <summary>
    /// Level entries for this skill, starting as an empty list.
    /// </summary>
    public List<cfg_client_general_lvl> lvl = new List<cfg_client_general_lvl>();
}
