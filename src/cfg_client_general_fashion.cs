using System;
using System.Collections.Generic;

/// <summary>
/// Costume entry with its appearance swaps and attached effects.
/// </summary>
[Serializable]
public class cfg_client_general_fashion
{
    /// <summary>
    /// 编号
    /// </summary>
    public int id;
    /// <summary>
    /// 替换外观
    /// </summary>
    public List<cfg_client_general_avator> avator = new List<cfg_client_general_avator>();
    /// <summary>
    /// 炫酷时装特效
    /// </summary>
    public List<cfg_client_general_attachEffect> attachEffect = new List<cfg_client_general_attachEffect>();
}

/// <summary>
/// A costume item and the slot it replaces.
/// </summary>
[Serializable]
public class cfg_client_general_avator
{
    /// <summary>
    /// 道具
    /// </summary>
    public int id;
    /// <summary>
    /// 替换位置
    /// </summary>
    public int pos;
}

/// <summary>
/// Effect id and attach point are strings, both empty by default.
/// </summary>
[Serializable]
public class cfg_client_general_attachEffect
{
    /// <summary>
    /// 特效ID
    /// </summary>
    public string effID = string.Empty;
    /// <summary>
    /// 特效挂载点
    /// </summary>
    public string attachto = string.Empty;
}
