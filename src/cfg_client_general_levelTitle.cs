using System;

/// <summary>
/// Title granted for the count held in tpid; tp is the text shown.
/// </summary>
[Serializable]
public class cfg_client_general_levelTitle
{
    /// <summary>
    /// 通关副本数
    /// </summary>
    public int tpid;
    /// <summary>
    /// 封号说明
    /// </summary>
    public string tp = string.Empty;
    /// <summary>
    /// id of the title row, separate from the threshold held in tpid.
    /// </summary>
    public int id;
}
