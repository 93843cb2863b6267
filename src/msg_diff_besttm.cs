/// <summary>
/// Entry type for msg_lvls_info.diff_besttm that pairs diff_lvl with besttm.
/// </summary>
public class msg_diff_besttm
{
   public uint diff_lvl;
   public uint besttm;
}
