/// <summary>
/// Holds cid, rnd, sex and carr; name starts as an empty string, not null.
/// </summary>
public class msg_arena_chrnd
{
   public uint cid;
   public uint rnd;
   public uint sex;
   public uint carr;
   public string name = string.Empty;
}
