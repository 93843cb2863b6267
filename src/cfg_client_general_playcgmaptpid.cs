using System;

/// <summary>
/// Links a map tpid to the name of a CG clip, and cgname starts empty.
/// </summary>
[Serializable]
public class cfg_client_general_playcgmaptpid
{
    /// <summary>
    /// 地图序号
    /// </summary>
    public int tpid;
    /// <summary>
    /// CG动画名
    /// </summary>
    public string cgname = string.Empty;
}
