/// <summary>
/// Pairs cid with clanc; there is no constructor, so both start at 0.
/// </summary>
public class msg_bsserver_win_list
{
   public uint cid;
   public uint clanc;
}
