/// <summary>
/// Holds a single tpid value that defaults to 0, with no constructor.
/// </summary>
public class msg_marry_marryeqp
{
   public uint tpid;
}
