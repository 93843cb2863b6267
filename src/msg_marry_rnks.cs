/// <summary>
/// Holds cid, rnkv, carr, camp, sex and an nm string that defaults to null.
/// </summary>
public class msg_marry_rnks
{
   public uint cid;
   public uint rnkv;
   public uint carr;
   public uint camp;
   public uint sex;
   public string nm;
}
