/// <summary>
/// Holds level, bndyb, id and carrlvl; msg_noretbndyb inherits all four.
/// </summary>
public class msg_retbndyb
{
   public uint level;
   public uint bndyb;
   public uint id;
   public uint carrlvl;
}
