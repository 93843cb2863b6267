/// <summary>
/// 国家对应玩家数量
///</summary>

public class msg_camp_plcnts
{
	// 国家编号
	public uint camp;
	
	// 人数
	public uint plcnt;
	
}
