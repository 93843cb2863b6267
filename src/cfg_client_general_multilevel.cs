using System;
using System.Collections.Generic;

/// <summary>
/// Reward id with a list of level entries that starts empty.
/// </summary>
[Serializable]
public class cfg_client_general_multilevel
{
    /// <summary>
    /// 奖励id
    /// </summary>
    public int id;
    /// <summary>
    /// 层数
    /// </summary>
    public List<cfg_client_general_level> level = new List<cfg_client_general_level>();
}
