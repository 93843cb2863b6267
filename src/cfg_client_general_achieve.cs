using System;

/// <summary>
/// Rank tier covering the score range from min to max.
/// </summary>
[Serializable]
public class cfg_client_general_achieve
{
    /// <summary>
    /// 段位
    /// </summary>
    public int grade;
    /// <summary>
    /// 段位分的下限分数
    /// </summary>
    public int min;
    /// <summary>
    /// 段位分的上限分数
    /// </summary>
    public int max;
    /// <summary>
    /// 职业区分
    /// </summary>
    public string lvl = string.Empty;
    /// <summary>
    /// 跨服第X名荣耀
    /// </summary>
    public int honor;
    /// <summary>
    /// 段位图标
    /// </summary>
    public string img = string.Empty;
}
