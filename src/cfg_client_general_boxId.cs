using System;
using System.Collections.Generic;

/// <summary>
/// Box ids and the transfer box type.
/// </summary>
[Serializable]
public class cfg_client_general_boxId
{
    /// <summary>
    /// 宝箱id
    /// </summary>
    public List<int> id = new List<int>();
    /// <summary>
    /// 转职宝箱类型
    /// </summary>
    public int type;
}
