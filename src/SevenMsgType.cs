/// <summary>
/// The sub-types of the seven-day target request (c2s_ply_msg tp 79) that take an award, as
/// c2s_ply_msg lays out their fields and the reply's sub-types answer them: 4 a day's login award
/// (lstp, opregtm), 5 a goal's award (target_tp, par, equal), 6 a market buy (gear_idx, opregtm,
/// cnt), 7 a recharge award (idx, opregtm).
/// </summary>
public enum SevenMsgType
{
	kGetLogin = 4,
	kTargetAwd = 5,
	kGetMarketBuy = 6,
	kGetRecharge = 7
}
