using System;

/// <summary>
/// Sort position of a sect leader in the royal city war.
/// </summary>
[Serializable]
public class cfg_client_general_campWarConf
{
    /// <summary>
    /// 皇城20位宗主排序
    /// </summary>
    public int idx;
}
