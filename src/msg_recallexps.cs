/// <summary>
/// Holds misget and lvlget plus the count and exp pairs, all as unsigned values.
/// </summary>
public class msg_recallexps
{
   public uint misget;
   public uint lvlget;
   public uint miscnt;
   public uint misexp;
   public uint lvlcnt;
   public uint lvlexp;
}
