using System;

/// <summary>
/// Clan war sort order is kept as a string.
/// </summary>
[Serializable]
public class cfg_client_general_clanWarConf
{
    /// <summary>
    /// 门派战排序
    /// </summary>
    public string idx = string.Empty;
    /// <summary>
    /// 守方镖师数量
    /// </summary>
    public int clanc;
}
