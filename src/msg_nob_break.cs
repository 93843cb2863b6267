/// <summary>
/// Holds lvl, exp and nobtp as unsigned values defaulting to 0.
/// </summary>
public class msg_nob_break
{
   public uint lvl;
   public uint exp;
   public uint nobtp;
}
