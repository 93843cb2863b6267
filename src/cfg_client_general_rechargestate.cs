using System;

/// <summary>
/// Recharge switch. flag defaults to false.
/// </summary>
[Serializable]
public class cfg_client_general_rechargestate
{
    /// <summary>
    /// 状态
    /// </summary>
    public bool flag;
}
