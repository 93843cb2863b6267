using System;
using System.Collections.Generic;

/// <summary>
/// Auto-mission timing for a level band.
/// </summary>
[Serializable]
public class cfg_client_general_autoMis
{
    /// <summary>
    /// 最小等级
    /// </summary>
    public int minlvl;
    /// <summary>
    /// 最大等级
    /// </summary>
    public List<int> maxlvl = new List<int>();
    /// <summary>
    /// 站立时间
    /// </summary>
    public int standTime;
    /// <summary>
    /// 完成任务时间
    /// </summary>
    public int misTime;
    /// <summary>
    /// 对话提示时间
    /// </summary>
    public int remindTime;
    /// <summary>
    /// 掉线时间
    /// </summary>
    public int disconnectTime;
    /// <summary>
    /// 掉线等级
    /// </summary>
    public List<int> disconnectlvl = new List<int>();
    /// <summary>
    /// 任务ID
    /// </summary>
    public string misids = string.Empty;
}
