/// <summary>
/// The online shop's pages (its toggle ids) that other screens open it on.
/// </summary>
public enum ShopHallPageId
{
	HallShopPageConjurationShop = 2
}
