/// <summary>
/// Holds cid, hexpt, camp, carr and an nm string that defaults to null.
/// </summary>
public class msg_w_hexp_rnks
{
   public uint cid;
   public uint hexpt;
   public uint camp;
   public uint carr;
   public string nm;
}
