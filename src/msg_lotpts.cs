/// <summary>
/// Pairs lotpt_lvl with lotpt, both unsigned and defaulting to 0.
/// </summary>
public class msg_lotpts
{
   public uint lotpt_lvl;
   public uint lotpt;
}
