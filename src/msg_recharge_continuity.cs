/// <summary>
/// Pairs id with flag, both unsigned and defaulting to 0.
/// </summary>
public class msg_recharge_continuity
{
   public uint id;
   public uint flag;
}
