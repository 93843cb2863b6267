/// <summary>
/// 别人装备
/// </summary>

public class msg_remote_eqp:EquipInfo
{
}
