/// <summary>
/// 道具cd
///</summary>

public class msg_itmcds
{
    // 操作
    public uint cdtp;
   
    // 开始时间或者结束时间
    public uint cdtm;
   
    // 物品id
    public uint id;
   

}
