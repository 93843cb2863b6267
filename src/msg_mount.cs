/// <summary>
/// 坐骑
///</summary>

public class msg_mount
{
    
    // 阶
    public uint lvl;
    
    // 星
    public uint qual;
    
    // 经验
    public uint exp;
    
    // 是否骑乘
    public bool ride;

}
