/// <summary>
/// 跳跃功能 
///</summary>

public class msg_jump
{
	// 地图编号
	public uint tm;
	
	// X 坐标
	public uint to_x;
	
	// Y 坐标
	public uint to_y;
	
}
