/*
 * Plain serializable record of base attribute numbers that mixes int and float fields, with two
 * per-level integer lists; it has no methods or checks.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_baseatt {
	public int def;
	public float agi_atk_rate;
	public float agi_miss_rate;
	public float conhp;
	public int atk;
	public int lvl_agi;
	public int lvl_str;
	public int atktp;
	public float str_atk;
	public int atkcdb;
	public int inte2atk;
	public int mdef;
	public int matk_rate;
	/// <summary>
	/// A per-level integer list; nothing here ties its length to any other field.
	/// </summary>
	public List<int> lvl_con = new List<int>();
	public int str;
	public int atk_rate;
	public int doubleWpn;
	public int matk;
	public int atkrang;
	public int hp;
	public int lvluppt;
	public int miss_rate_div_val;
	public int mmiss_rate_div_val;
	public float con_def;
	public int movspd;
	public int dp;
	public int inte;
	public int agi;
	public int con;
	public int wis;
	public int mp;
	public int mmiss_rate;
	public int miss_rate;
	public float intemp;
	public List<int> lvl_inte = new List<int>();
}
