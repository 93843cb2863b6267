using System;
using System.Collections.Generic;

/// <summary>
/// Per-level camp settings. Every list starts empty, never null.
/// </summary>
[Serializable]
public class cfg_client_general_camp_item
{
    /// <summary>
    /// 等级
    /// </summary>
    public int lvl;
    /// <summary>
    /// 挑战者ID
    /// </summary>
    public List<int> GRChaid = new List<int>();
    /// <summary>
    /// 出镜逻辑
    /// </summary>
    public List<cfg_client_general_avatar> avatar = new List<cfg_client_general_avatar>();
    /// <summary>
    /// 技能生效
    /// </summary>
    public List<int> skillid = new List<int>();
    /// <summary>
    /// 玩法规则
    /// </summary>
    public List<cfg_client_general_mis> mis = new List<cfg_client_general_mis>();
    /// <summary>
    /// bkids is a list of ints that starts empty.
    /// </summary>
    public List<int> bkids = new List<int>();
    /// <summary>
    /// 动静互换逻辑
    /// </summary>
    public List<cfg_client_general_step> step = new List<cfg_client_general_step>();
}
