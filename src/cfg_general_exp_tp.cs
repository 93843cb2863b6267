/*
 * Serializable record of ints, a name string and five lists; the name and every list start empty
 * rather than null.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_exp_tp
{
	public int need_lvl;
	public List<int> lvlid = new List<int>();
	/// <summary>
	/// Unlike the other int fields here, which default to zero, this field defaults to -22222.
	/// </summary>
	public int worldlvl = -22222;
	public int daycnt;
	public List<cfg_general_worldlevel> worldlevel = new List<cfg_general_worldlevel>();
	public int tp;
	public String name = String.Empty;
	public int yb_cost;
	public List<cfg_tmchk> tmchk = new List<cfg_tmchk>();
	public List<cfg_general_carrlvl> carrlvl = new List<cfg_general_carrlvl>();
	public int need_clanid;
	public List<cfg_general_level> level = new List<cfg_general_level>();
}
