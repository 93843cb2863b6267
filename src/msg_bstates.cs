/// <summary>
/// 状态
/// </summary>

public class msg_bstates
{
    
    // 状态id
    public uint id;
    
    // 参数
    public uint par;
   
    // 结束时间
    public uint end_tm;
   
    // 是否有益
    public bool bless;
}
