/// <summary>
/// Holds a single tm value that defaults to 0, with no constructor.
/// </summary>
public class msg_marry_self
{
   public uint tm;
}
