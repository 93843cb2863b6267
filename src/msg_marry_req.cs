/// <summary>
/// Holds cid, level, carr, carrlvl and name, and is the base type of msg_marry_seeks.
/// </summary>
public class msg_marry_req
{
   public uint cid;
   public uint level;
   public uint carr;
   public uint carrlvl;
   public string name;
}
