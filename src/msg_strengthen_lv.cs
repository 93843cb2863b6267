/// <summary>
/// Pairs pos with lvl, both unsigned and defaulting to 0.
/// </summary>
public class msg_strengthen_lv
{
   public uint pos;
   public uint lvl;
}
