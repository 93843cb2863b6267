/// <summary>
/// What the seven-day targets' GM request clears: all, the recharge records or the goals.
/// </summary>
public enum GMTargetType
{
	kClearALL = 1,
	kClearRecharge,
	kClearTarget
}
