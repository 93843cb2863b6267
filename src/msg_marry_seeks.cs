/// <summary>
/// Extends msg_marry_req with tm and ask, both defaulting to 0.
/// </summary>
public class msg_marry_seeks:msg_marry_req
{
   public uint tm;
   public uint ask;
}
