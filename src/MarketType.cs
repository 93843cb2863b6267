/// <summary>
/// The market (mktp) that a shop item is sold in, as shopItem passes it by the item's currency:
/// the common shop (paid in yb), the honour shop (hexp; its left-to-buy counts are the server's
/// hsell) and the bound-yb shop; each has its own left-to-buy counts from the server.
/// </summary>
public enum MarketType
{
	MARKET_TYPE_SHOP_COMMON = 1,
	MARKET_TYPE_SHOP_HUODONG = 3,
	MARKET_TYPE_SHOP_BNDYB = 7
}
