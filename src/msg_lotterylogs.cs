/// <summary>
/// Three int fields start at -9999999, while the uint fields and name keep their defaults.
/// </summary>
public class msg_lotterylogs
{
   public int exatt = -9999999;
   public int make_att = -9999999;
   public int par = -9999999;
   public uint id;
   public uint tpid;
   public uint lolvl;
   public uint cnt;
   public string name;
}
