using System;
using System.Collections.Generic;

/// <summary>
/// Overhead display settings for a map, with per-career avatar entries.
/// </summary>
[Serializable]
public class cfg_client_general_lvlAvatar
{
    /// <summary>
    /// 地图tpid
    /// </summary>
    public int ltpid;
    /// <summary>
    /// 头顶显示
    /// </summary>
    public string showName = string.Empty;
    /// <summary>
    /// 持有者特殊头顶颜色-碧魂粉
    /// </summary>
    public string color = string.Empty;
    /// <summary>
    /// Per-career avatar choices. The list starts empty.
    /// </summary>
    public List<cfg_client_general_lvlAvatar_carr> carr = new List<cfg_client_general_lvlAvatar_carr>();
}

/// <summary>
/// Links an id to an avatar and an avatar state.
/// </summary>
[Serializable]
public class cfg_client_general_lvlAvatar_carr
{
    /// <summary>
    /// GR赛id
    /// </summary>
    public int id;
    /// <summary>
    /// 对应头像
    /// </summary>
    public int avatar;
    /// <summary>
    /// 对应头像状态
    /// </summary>
    public int av_st;
}
