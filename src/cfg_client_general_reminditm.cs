using System;

/// <summary>
/// Item tpid for the remind list.
/// </summary>
[Serializable]
public class cfg_client_general_reminditm
{
    /// <summary>
    /// 道具ID
    /// </summary>
    public int tpid;
}
