using System;

/// <summary>
/// Item tpid paired with an action string that defaults to empty.
/// </summary>
[Serializable]
public class cfg_client_general_clkuseitem
{
    /// <summary>
    /// 道具编号
    /// </summary>
    public int tpid;
    /// <summary>
    /// 动作标识
    /// </summary>
    public string act = string.Empty;
}
