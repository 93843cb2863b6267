using System;

/// <summary>
/// Lucky-draw activity with an int id, a string oid, a level and a button name.
/// </summary>
[Serializable]
public class cfg_client_general_luckdraw
{
    /// <summary>
    /// 活动 ID
    /// </summary>
    public int id;
    /// <summary>
    /// 活动编号
    /// </summary>
    public string oid = string.Empty;
    /// <summary>
    /// 等级
    /// </summary>
    public int lolvl;
    /// <summary>
    /// 开启按钮
    /// </summary>
    public string bt = string.Empty;
}
