/// <summary>
/// 技能cd类型
///</summary>

public class msg_skcds
{
    
    // 操作
    public uint cdtp;
    
    // 开始时间或者结束时间
    public uint cdtm;
   
    // 技能id
    public uint id;
}
