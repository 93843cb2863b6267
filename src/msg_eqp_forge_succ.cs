/// <summary>
/// 装备强化 洗练 升级宝石 
///</summary>

using XLua;

/// <summary>
/// Exposed to Lua; all the forge failure fields carry over here.
/// </summary>
[LuaCallCSharp]
public class msg_eqp_forge_succ:msg_eqp_forge_failed
{
    public bool clr_expire = false;
    // 宝石 是否激活
    public bool is_active = false;

    public uint fpe_exp;

    /// <summary>
    /// -1 defaults mark fields that are absent from the response.
    /// </summary>
    public int flag = -1;
    public int exatt = -1;

    public int tpid = -1;

    //当前的宝石位置
    public int idx = -1;
    public int t_lvl= -1;//目标装备等级
    // The piece's awaken level.
    public int aw = -1;

    public int avatar_id = -1;
    public int avatar_expire = -1;
}
