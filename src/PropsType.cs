/// <summary>
/// The market's multi-type of an item (svrMarketConfig.IsMultiType): the flower-cart voucher is
/// sold in the pet market.
/// </summary>
public enum PropsType
{
	HuaCheJuan = 1
}
