/// <summary>
/// Pairs yb with gold, both unsigned and defaulting to 0.
/// </summary>
public class msg_stastic_cost
{
   public uint yb;
   public uint gold;
}
