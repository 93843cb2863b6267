using System;

/// <summary>
/// Sort position of a sect leader in the cross-server royal city war.
/// </summary>
[Serializable]
public class cfg_client_general_kfcampWarConf
{
    /// <summary>
    /// 跨服皇城20位宗主排序
    /// </summary>
    public int idx;
}
