/// <summary>
/// 坐骑阶
///</summary>

public class msg_mount_quals
{
	// 坐骑阶编号
	public uint lvl;
	
	// 坐骑星级
	public uint qual;
}
