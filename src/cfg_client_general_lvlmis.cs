using System;

/// <summary>
/// Dictionary of mission rows keyed by an int; the entries and their key are set by whatever loads
/// this table.
/// </summary>
[Serializable]
public class cfg_client_general_lvlmis_dict : SerializableDictionary<int, cfg_client_general_lvlmis>
{
}

/// <summary>
/// One level-mission row with a world-map position, scale and icon. The icon string starts empty
/// rather than null.
/// </summary>
[Serializable]
public class cfg_client_general_lvlmis
{
    /// <summary>
    /// ID
    /// </summary>
    public int id;
    /// <summary>
    /// 等级对应副本
    /// </summary>
    public int tpid;
    /// <summary>
    /// 建议战斗力
    /// </summary>
    public int rec_diff;
    /// <summary>
    /// 缩放
    /// </summary>
    public int scale;
    /// <summary>
    /// 世界地图X
    /// </summary>
    public int x;
    /// <summary>
    /// 世界地图Y
    /// </summary>
    public int y;
    /// <summary>
    /// 世界地图图标
    /// </summary>
    public string img = string.Empty;
}
