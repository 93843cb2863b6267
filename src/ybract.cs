/*
 * Ranking activity state: expiry time, flags for over and claimed, a rnkary ranking list,
 * first_mode award-state lists, and the player's own index and spend.
 */
using System.Collections.Generic;
using Cross;

public class ybract
{
    public uint expire_tm;//活动截至时间
    public bool act_over;//活动是否结束
    public bool gotawd;//是否领取奖励

    public List<rnkary> _rnkary;//元宝排行列表 
    public List<first_mode> finAwdState;
    public List<first_mode> encAwdState;
    public uint self_idx;//自己的索引0-未上榜1开始正常
    public uint ractid;
    /// <summary>
    /// Signed with a -9999999 default, unlike csract.self_ybs, which is uint.
    /// </summary>
    public int self_ybs = -9999999;//当前消费
    public List<uint> gotawdValue;
}
