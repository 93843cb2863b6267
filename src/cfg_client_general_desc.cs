using System;

/// <summary>
/// One description with a starting value.
/// </summary>
[Serializable]
public class cfg_client_general_desc
{
    /// <summary>
    /// 描述
    /// </summary>
    public string desc = string.Empty;
    /// <summary>
    /// 初始值
    /// </summary>
    public int val;
}
