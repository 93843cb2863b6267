/// <summary>
/// Pairs skid with sklvl, both unsigned and defaulting to 0.
/// </summary>
public class msg_shield_skill
{
   public uint skid;
   public uint sklvl;
}
