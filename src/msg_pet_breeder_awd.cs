/// <summary>
/// 宠物培养师领取奖励
/// </summary>

public class msg_pet_breeder_awd
{
    
    // 营养师等级
    public uint level;
    
    // 加成 和 是否领取生效
    public uint awd;

}
