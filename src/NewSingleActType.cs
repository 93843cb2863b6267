/// <summary>
/// The new-server single activities, by their index in the activity list.
/// </summary>
public enum NewSingleActType
{
	LoginGet,
	BugGift,
	FirstRecharge,
	FatalDraw,
	Consecutive,
	RechargeBack
}
