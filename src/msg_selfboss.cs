/// <summary>
/// Pairs mid with cd, both unsigned and defaulting to 0.
/// </summary>
public class msg_selfboss
{
   public uint mid;
   public uint cd;
}
