/// <summary>
/// Holds ccnt, tccnt and fetched as unsigned values defaulting to 0.
/// </summary>
public class msg_clogawd
{
   public uint ccnt;
   public uint tccnt;
   public uint fetched;
}
