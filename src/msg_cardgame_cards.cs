/// <summary>
/// Entry type for msg_cardgame.cards holding id, pt, fcnt and ybbuy.
/// </summary>
public class msg_cardgame_cards
{
   public uint id;
   public uint pt;
   public uint fcnt;
   public uint ybbuy;
}
