using System;

/// <summary>
/// Chooses a particle file by career and strengthen level. The name defaults to empty.
/// </summary>
[Serializable]
public class cfg_client_general_strongwpnEff
{
    /// <summary>
    /// 职业
    /// </summary>
    public int carr;
    /// <summary>
    /// 强化等级
    /// </summary>
    public int level;
    /// <summary>
    /// 粒子文件名
    /// </summary>
    public string particlename = string.Empty;
}
