/// <summary>
/// 走路
///</summary>

public class msg_moving : msg_move_to
{
    // 开始时间
    public uint start_tm;
}
