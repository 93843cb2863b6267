/// <summary>
/// The market (mktp) that a shop item is sold in: the common shop (paid in yb), the bound-yb shop
/// and the activity shop; each has its own left-to-buy counts from the server.
/// </summary>
public enum MarketType
{
	MARKET_TYPE_SHOP_COMMON = 1,
	MARKET_TYPE_SHOP_BNDYB = 7,
	MARKET_TYPE_SHOP_HUODONG = 10
}
