/// <summary>
/// Pairs ltpid with buy_cnt, both unsigned and defaulting to 0.
/// </summary>
public class msg_buy_lvls
{
   public uint ltpid;
   public uint buy_cnt;
}
