/// <summary>
/// Pairs sideid with pt, both unsigned and defaulting to 0.
/// </summary>
public class msg_level_sidept
{
   public uint sideid;
   public uint pt;
}
