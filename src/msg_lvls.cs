/// <summary>
/// Holds llid, end_tm, ltpid, diff_lvl and cost_tp, and is the base type of msg_lvls_info.
/// </summary>
public class msg_lvls
{
   public uint llid;
   public uint end_tm;
   public uint ltpid;
   public uint diff_lvl;
   public uint cost_tp;
}
