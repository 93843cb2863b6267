/// <summary>
/// 洗练消耗属性
/// </summary>
public class msg_eqp_forge_addition_att
{
	//洗练消耗的属性id
	public uint att_id;
	
	//洗练消耗的属性等级
	public uint att_lvl;
}
