/*
 * Pairs a max_lvl int with a list of aff entries.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_func {
	public int max_lvl;
	public List<cfg_general_aff> aff = new List<cfg_general_aff>();
}
