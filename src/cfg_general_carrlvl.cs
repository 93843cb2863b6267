/*
 * A level row with attribute and check lists and range fields, kept in an int-keyed dictionary.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_carrlvl_dict : SerializableDictionary<int, cfg_general_carrlvl>
{
}

[System.Serializable]
public partial class cfg_general_carrlvl {
	public List<cfg_general_att> att = new List<cfg_general_att>();
	public int cutlvl;
	public int lvl;
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
	/// <summary>
	/// Initialized to -22222 rather than the zero default of the other ints.
	/// </summary>
	public int up_skexp = -22222;
	public int is_fly;
	public int sublvl;
	public int min;
	public int exp;
	public int max;
}
