/// <summary>
/// Entry type for msg_level_sidekm.km holding mid, cntleft and cnt.
/// </summary>
public class msg_level_km
{
   public uint mid;
   public uint cntleft;
   public uint cnt;
}
