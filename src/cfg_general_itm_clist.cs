/*
 * Declares an item list type built on CfgList, and the item row it holds, which includes nested
 * cost and check lists.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_itm_clist : CfgList<cfg_general_itm>
{
}

[System.Serializable]
public partial class cfg_general_itm {
	public int bnd;
	public int id;
	public int cnt;
	public int rate;
	public List<cfg_general_itm_cost> cost = new List<cfg_general_itm_cost>();
	public int cost_type;
	public int broadcast;
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
	public int itmid;
	public int make_att;
}
