/// <summary>
/// dir is a direction sent as an unsigned code.
/// </summary>
public class msg_fmv
{
	// 目的x
	public uint to_x;
	
	// 目的Y
	public uint to_y;
	
	// 方向
	public uint dir;
}
