/// <summary>
/// Holds ltpid, diff_lvl, llid and createtm as unsigned values.
/// </summary>
public class msg_marry_marry_levels
{
   public uint ltpid;
   public uint diff_lvl;
   public uint llid;
   public uint createtm;
}
