/// <summary>
/// 可镶嵌宝石id
/// </summary>
public class msg_eqp_forge_stn
{
    // 所属装备id
    public uint id;

    // 当前纹石模板id
    public uint tpid;

    // 纹石所在身体的位置
    public uint idx;
    // 是否绑定
    public bool bnd;
    // 是否激活
    public bool is_active;

    /// <summary>
    /// Parameterless constructor used when the object is decoded.
    /// </summary>
    public msg_eqp_forge_stn()
    { }
}
