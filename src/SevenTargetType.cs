/// <summary>
/// The kind of a seven-day target entry: the login gift, the recharge gift, the limited gift or a
/// goal.
/// </summary>
public enum SevenTargetType
{
	Login,
	Recharge,
	LimitGift,
	Target
}
