/// <summary>
/// Holds cid and fgid, with an nm string that defaults to null.
/// </summary>
public class msg_ary
{
   public uint cid;
   public uint fgid;
   public string nm;
}
