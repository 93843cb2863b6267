using System;

/// <summary>
/// Display color for a type name.
/// </summary>
[Serializable]
public class cfg_client_general_showcolor
{
    /// <summary>
    /// 类型  注册表、服务器暂时命名
    /// </summary>
    public string type = string.Empty;
    /// <summary>
    /// 颜色
    /// </summary>
    public string color = string.Empty;
}
