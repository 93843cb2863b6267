using System;

/// <summary>
/// Title granted for a kill-streak count.
/// </summary>
[Serializable]
public class cfg_client_general_levelCombKPTitle
{
    /// <summary>
    /// 连杀数
    /// </summary>
    public int kpcnt;
    /// <summary>
    /// 封号说明
    /// </summary>
    public string tp = string.Empty;
    /// <summary>
    /// id of the title row, separate from kpcnt.
    /// </summary>
    public int id;
}
