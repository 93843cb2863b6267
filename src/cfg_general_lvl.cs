/*
 * A level row that combines awards, a single cost record, attributes, states and checks with
 * numeric range fields.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_lvl {
	public int minlvl;
	public int maxlvl;
	public List<cfg_general_awd> awd = new List<cfg_general_awd>();
	public cfg_general_cost cost = new cfg_general_cost();
	public int exp;
	public List<cfg_general_att> att = new List<cfg_general_att>();
	public int val;
	public List<cfg_general_state> state = new List<cfg_general_state>();
	public int min;
	/// <summary>
	/// This field, add_per and subdmg start at -22222, unlike the other ints, which default to
	/// zero.
	/// </summary>
	public int max = -22222;
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
	public int need_pt;
	public int lvl;
	public int respawn;
	public int add_per = -22222;
	public int subdmg = -22222;
}
