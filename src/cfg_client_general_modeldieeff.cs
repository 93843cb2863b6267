using System;

/// <summary>
/// Maps a model id to the effect resource it plays on death. Both fields default to zero.
/// </summary>
[Serializable]
public class cfg_client_general_modeldieeff
{
    /// <summary>
    /// 模型ID
    /// </summary>
    public int modelid;
    /// <summary>
    /// 消散特效
    /// </summary>
    public int effresid;
}
