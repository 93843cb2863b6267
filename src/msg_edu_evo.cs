/// <summary>
/// Pairs id with losecnt; with no constructor, both default to 0.
/// </summary>
public class msg_edu_evo
{
   public uint id;
   public uint losecnt;
}
