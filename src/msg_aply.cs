/// <summary>
/// Holds an ainfo reference, ptchange starting at -9999999, and level, carr, carrlvl, sex and name.
/// </summary>
public class msg_aply
{
   public int ptchange = -9999999;
   public ainfo ainfo;
   public uint level;
   public uint carr;
   public uint carrlvl;
   public uint sex;
   public string name;
}
