/// <summary>
/// State
/// </summary>

public class msg_clanstat
{
    // 状态id
    public uint id;
    
    // 状态等级
    public uint lvl;
    
    // 结束时间
    public uint end_tm;
}
