/// <summary>
/// Pairs cdtp with cdtm, both unsigned and defaulting to 0.
/// </summary>
public class msg_entercds
{
   public uint cdtp;
   public uint cdtm;
}
