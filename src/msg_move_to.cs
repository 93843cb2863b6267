/// <summary>
/// 走路
///</summary>

public class msg_move_to
{
	// 目的X
	public uint to_x;
   
    // 目的Y
    public uint to_y;
   
    /// <summary>
    /// Base of msg_moving, which adds a start time to the target.
    /// </summary>
    public msg_move_to() {}
}
