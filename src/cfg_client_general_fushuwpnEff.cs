using System;

/// <summary>
/// Chooses a particle file by career and gem kind. The name defaults to empty.
/// </summary>
[Serializable]
public class cfg_client_general_fushuwpnEff
{
    /// <summary>
    /// 职业
    /// </summary>
    public int carr;
    /// <summary>
    /// 宝石类型
    /// </summary>
    public int kind;
    /// <summary>
    /// 粒子文件名
    /// </summary>
    public string particlename = string.Empty;
}
