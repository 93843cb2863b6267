/// <summary>
/// A reduced version of msg_curpet, used for another player's pet.
/// </summary>
public class msg_remote_curpet
{
    // 宠物名
    public string name;

    // 模板id
    public uint tpid;
   
    // 品质
    public uint qual;
    
    // 等级
    public uint lvl;
   
    // 升级百分比
    public uint attper;
}
