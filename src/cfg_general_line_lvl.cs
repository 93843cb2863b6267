/*
 * Serializable record of six int fields plus three lists, tran_item, cost_item and att, each
 * starting empty rather than null, so they can be read before anything fills them.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_line_lvl
{
	public List<cfg_general_tran_item> tran_item = new List<cfg_general_tran_item>();
	public int lvl;
	public List<cfg_general_cost_item> cost_item = new List<cfg_general_cost_item>();
	public int up_rate;
	public List<cfg_general_att> att = new List<cfg_general_att>();
	public int gld_pick_range;
	public int evo_rate;
	public int every_add_rate;
	public int lose_cnt;
}
