using System.Collections.Generic;

/// <summary>
/// self_idx 0 means not ranked; ranks count from 1.
/// </summary>
public class csract
{
	public uint expire_tm;//活动截至时间
	public bool act_over;//活动是否结束
	public bool gotawd;//是否领取奖励
	public List<uint> gotawd_arr;//是否领取奖励
	public List<rnkary> rnkary;//元宝排行列表
	public uint self_idx;//自己的索引0-未上榜1开始正常
	public uint self_ybs;//当前消费
}
