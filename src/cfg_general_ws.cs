/*
 * An int-keyed row with a daycnt int and a list of full cfg_general_lvl rows.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_ws_dict : SerializableDictionary<int, cfg_general_ws>
{
}

[System.Serializable]
public partial class cfg_general_ws {
	public int id;
	public int daycnt;
	public List<cfg_general_lvl> lvl = new List<cfg_general_lvl>();
}
