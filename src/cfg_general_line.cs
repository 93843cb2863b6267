/*
 * Serializable record that combines an int id, an int-keyed cfg_general_lvl_dict and three lists,
 * line_cost, attchk and cost, all created empty at construction.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_line
{
	public List<cfg_general_line_cost> line_cost = new List<cfg_general_line_cost>();
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
	public int id;
	public cfg_general_lvl_dict lvl = new cfg_general_lvl_dict();
	public List<cfg_general_cost> cost = new List<cfg_general_cost>();
}
