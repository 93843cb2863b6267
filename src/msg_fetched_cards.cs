/// <summary>
/// Holds tp, tm and cardid; cards is created up front, so the cards_data constructor delegate runs
/// as well.
/// </summary>
public class msg_fetched_cards
{
   public uint tp;
   public uint tm;
   public string cardid;
   public msg_cards cards = new msg_cards();
}
