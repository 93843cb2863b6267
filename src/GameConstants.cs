/// <summary>
/// Numbers the screens share.
/// </summary>
public class GameConstants
{
	/// <summary>
	/// The online shop's pages that ShowPad(true, page) opens (4 is the bound-diamond shop).
	/// </summary>
	public enum ShopPageType
	{
		BindDiamond = 4
	}
}
