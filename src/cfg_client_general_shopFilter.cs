using System;
using System.Collections.Generic;

/// <summary>
/// Shop filter with a level limit and a list of item ids.
/// </summary>
[Serializable]
public class cfg_client_general_shopFilter
{
    /// <summary>
    /// 等级限制
    /// </summary>
    public int lvl;
    /// <summary>
    /// 道具限制
    /// </summary>
    public List<int> items = new List<int>();
}
