using System;

/// <summary>
/// Avatar placement with order, scale, rotation speeds and offsets.
/// </summary>
[Serializable]
public class cfg_client_general_avatar
{
    /// <summary>
    /// 角色出镜顺序
    /// </summary>
    public int ava;

    /// <summary>
    /// scale is a float. radY is an int while radX is a float.
    /// </summary>
    public float scale;
    /// <summary>
    /// 相对主角Z轴旋转速度p
    /// </summary>
    public int radY;
    /// <summary>
    /// 相对主角X轴旋转速度
    /// </summary>
    public float radX;
    /// <summary>
    /// 单位：m
    /// </summary>
    public int x;
    /// <summary>
    /// 单位：m
    /// </summary>
    public int y;
}
