/*
 * A tech entry keyed by int that holds a dictionary of per-level rows plus up and func lists; it
 * holds data only.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_clan_tech_dict : SerializableDictionary<int, cfg_general_clan_tech>
{
}

[System.Serializable]
public partial class cfg_general_clan_tech {
	public cfg_general_clan_tech_lvl_dict clan_tech_lvl = new cfg_general_clan_tech_lvl_dict();
	public int depd;
	public List<cfg_general_up> up = new List<cfg_general_up>();
	public List<cfg_general_func> func = new List<cfg_general_func>();
	public int id;
	public int cls;
	public int clanlvl;
}
