using System;

/// <summary>
/// Maps a model id to a fade time. The unit of time is not fixed by this type.
/// </summary>
[Serializable]
public class cfg_client_general_modeldieFadetime
{
    /// <summary>
    /// 模型ID
    /// </summary>
    public int modelid;
    /// <summary>
    /// 消散时间
    /// </summary>
    public int time;
}
