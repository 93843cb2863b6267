using System;

/// <summary>
/// 采集物
/// </summary>
[Serializable]
public class cfg_client_general_collectMon_dict : SerializableDictionary<int, cfg_client_general_collectMon>
{
}

/// <summary>
/// Collectable monster row with its monster id.
/// </summary>
[Serializable]
public class cfg_client_general_collectMon
{
    /// <summary>
    /// 怪物ID
    /// </summary>
    public int mid;
    /// <summary>
    /// tm is an int, and this type does not fix its unit.
    /// </summary>
    public int tm;
}
