/// <summary>
/// Base forge result that msg_eqp_forge_succ extends; signed fields start at -1 and flvl_exp at
/// -9999999, so a value that was never set stays distinct from a real zero.
/// </summary>
public class msg_eqp_forge_failed
{
	//装备id
	public int id = -1;

	//装备强化等级
	public int flvl = -1;

	public int fp = -1;
	public int fpt = -1;
	public int fh = -1;
	
	//-9999999表示不使用
    public int flvl_exp = -9999999;
	//是否绑定
	public bool bnd;
	
	//洗练属性
	public msg_eqp_forge_addition_att addition_att;
	
	public uint grdlvl;
	
	//套装等级
	public uint suit_lvl;	
	
	//转移者的id
	public uint targetid;
	
	//转移者套装等级
	public uint targetid_suit_lvl;
	
	public uint fpe_lvl;
}
