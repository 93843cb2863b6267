/// <summary>
/// Holds costyb, bndyb, cid, invest_tp and a name that defaults to null.
/// </summary>
public class msg_invest_logs
{
   public uint costyb;
   public uint bndyb;
   public uint cid;
   public uint invest_tp;
   public string name;
}
