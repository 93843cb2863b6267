/// <summary>
/// Holds svrid, clanid, tm and clanc; both name strings start empty rather than null.
/// </summary>
public class msg_bsserver_clanlist
{
   public uint svrid;
   public uint clanid;
   public uint tm;
   public uint clanc;
   public string clanname = string.Empty;
   public string svrname = string.Empty;
}
