/// <summary>
/// 宠物信息
///</summary>

public class msg_curpet
{
    
    public uint petid;
    
    // 模板id
    public uint tpid;
   
    // 品质
    public uint qual;
    
    // 等级
    public uint lvl;
   
    // 升级百分比
    public uint attper;
   
    // 当前经验
    public uint exp;

    /// <summary>
    /// Set by the server and passed on as received.
    /// </summary>
    public uint actp;
   
    // 宠物名
    public string name;
}
