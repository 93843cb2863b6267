using System;

/// <summary>
/// Chapter row holding two integer reward fields and an icon that defaults to an empty string.
/// </summary>
[Serializable]
public class cfg_client_general_chapter
{
    /// <summary>
    /// ID
    /// </summary>
    public int id;
    /// <summary>
    /// 宝箱总积分
    /// </summary>
    public int awdID_b;
    /// <summary>
    /// 每个副本总积分
    /// </summary>
    public int awdID_g;
    /// <summary>
    /// 图标
    /// </summary>
    public string img = string.Empty;
}
