/// <summary>
/// The kinds of sale of the market's messages (auctp): PURCHASE is the players' auction shop,
/// which the shop screen's requests name with 0; anything else is a consignment.
/// </summary>
public enum AuctionType
{
    PURCHASE = 0,
}
