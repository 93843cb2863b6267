using System;
using System.Collections.Generic;

/// <summary>
/// Auto-pick item list for a career type.
/// </summary>
[Serializable]
public class cfg_client_general_autoPick
{
    /// <summary>
    /// 职业类型
    /// </summary>
    public string type = string.Empty;
    /// <summary>
    /// 道具列表
    /// </summary>
    public List<int> tpid = new List<int>();
}
