/// <summary>
/// Holds pos, linktp, id and tpid as unsigned values defaulting to 0.
/// </summary>
public class msg_quickbar
{
   public uint pos;
   public uint linktp;
   public uint id;
   public uint tpid;
}
