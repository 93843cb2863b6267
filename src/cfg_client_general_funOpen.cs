using System;
using System.Collections.Generic;

/// <summary>
/// Function-open rules, held as a list.
/// </summary>
[Serializable]
public class cfg_client_general_funOpen
{
    /// <summary>
    /// 开启集合
    /// </summary>
    public List<cfg_client_general_open> open = new List<cfg_client_general_open>();
}

/// <summary>
/// One function-open entry with a string id, the level and the mission that gate it.
/// </summary>
[Serializable]
public class cfg_client_general_open
{
    /// <summary>
    /// 功能开启类型
    /// </summary>
    public string id = string.Empty;
    /// <summary>
    /// 等级
    /// </summary>
    public int lvl;
    /// <summary>
    /// 任务ID
    /// </summary>
    public int maketmisid;
}
