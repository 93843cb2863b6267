/// <summary>
/// Shop numbers the screens pass as a market (mktp) or as the online shop's page: the yb mall
/// (market 1), the pet market, and the mall's hot page (page 1, the shop page it opens on).
/// </summary>
public static class ShopType
{
	public const int ShangCheng = 1;
	public const int Pet = 6;
	public const int SystemHot = 1;
}
