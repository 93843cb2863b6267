using System;
using System.Collections.Generic;

/// <summary>
/// Festival type with its ids. The id list starts empty.
/// </summary>
[Serializable]
public class cfg_client_general_actFestival
{
    /// <summary>
    /// 类型
    /// </summary>
    public int tp;
    /// <summary>
    /// 熙樱祭
    /// </summary>
    public List<int> id = new List<int>();
}
