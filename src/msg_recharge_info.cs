/// <summary>
/// Holds id, type, tpval, begin, end and amount fields; the attchk and awd references are null
/// until set.
/// </summary>
public class msg_recharge_info
{
   public uint id;
   public uint type;
   public uint tpval;
   public msg_recharge_info_attack attchk;
   public msg_recharge_info_awd awd;
   public uint agam;
   public uint begin;
   public uint end;
   public uint yb;
   public uint flag;
}
