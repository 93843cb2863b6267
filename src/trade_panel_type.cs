/// <summary>
/// What the trade screen shows: the trade itself, a request to trade, or the tip to look at.
/// </summary>
public enum trade_panel_type
{
	Trade,
	Apply,
	SeeTip
}
