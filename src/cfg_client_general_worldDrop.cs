using System;

/// <summary>
/// World drop location, level and camp for an item.
/// </summary>
[Serializable]
public class cfg_client_general_worldDrop
{
    /// <summary>
    /// 道具编号
    /// </summary>
    public int tpid;
    /// <summary>
    /// 世界地图ID
    /// </summary>
    public int mapid;
    /// <summary>
    /// 等级
    /// </summary>
    public int lvl;
    /// <summary>
    /// X坐标
    /// </summary>
    public int x;
    /// <summary>
    /// Y坐标
    /// </summary>
    public int y;
    /// <summary>
    /// 阵营
    /// </summary>
    public int camp;
}
