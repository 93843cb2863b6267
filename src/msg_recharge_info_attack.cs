/// <summary>
/// Type of msg_recharge_info.attchk, holding type with min and max.
/// </summary>
public class msg_recharge_info_attack
{
   public uint type;
   public uint min;
   public uint max;
}
