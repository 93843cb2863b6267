/// <summary>
/// 升级道具增加成功率 移除成功率
///</summary>

public class msg_merge_rate
{
	// 需要增加成功率道具
	public uint id;
	
	/// <summary>
	/// Set by the server and read as a rate value.
	/// </summary>
	public uint succ_subrate;
	
	public uint fail_addrate;

    public msg_merge_rate(){}
}
