/// <summary>
/// Holds cid and dmg; name starts empty and carr starts at -9999999.
/// </summary>
public class msg_ply_fun_list
{
   public uint cid;
   public uint dmg;
   public string name = string.Empty;
   public int carr = -9999999;
}
