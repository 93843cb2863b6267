/// <summary>
/// Holds kp, ac, camp and an nm string that defaults to null.
/// </summary>
public class msg_rnkary
{
   public uint kp;
   public uint ac;
   public uint camp;
   public string nm;
}
