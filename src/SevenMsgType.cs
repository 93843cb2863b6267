/// <summary>
/// The sub-types of the seven-day target request: take the login, recharge or market-buy award, or
/// a goal's award.
/// </summary>
public enum SevenMsgType
{
	kGetLogin = 1,
	kGetRecharge,
	kGetMarketBuy,
	kTargetAwd
}
