/*
 * Serializable skill record, stored as values of cfg_skill_skill_dict, combining many integer
 * settings, display strings and nested objects, with level data held in the lv dictionary of
 * cfg_skill_lv records. The constructor creates every collection and nested object and sets every
 * string to empty, so a fresh record has no null references.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_skill
{
	public cfg_skill_skill()
	{
		this.lv = new cfg_skill_lv_dict();
		this.action = string.Empty;
		this.sres = new cfg_skill_sres();
		this.icon = string.Empty;
		this.s_eff = string.Empty;
		this.name = string.Empty;
		this.desc = string.Empty;
		this.nob_state = new List<int>();
		this.tres = new cfg_skill_tres();
		this.fly = new cfg_skill_fly();
		this.jump = new List<cfg_skill_jump>();
		// need_skill alone starts at -22222 rather than 0, the same starting value cfg_skill_state
		// gives its integers; need_skill_lvl keeps the default 0.
		this.need_skill = -22222;
		this.need_skill_lvl_list = new List<cfg_skill_need_skill_lvl_list>();
	}

	public int tar_tp;

	public int id;

	public int spt_max;

	public int tp;

	public cfg_skill_lv_dict lv;

	public string action;

	public int carr_id;

	public int spt_min;

	public int skill_type;

	public int rnkv;

	public int cast_tm;

	public int rnkvper;

	public int cdtp;

	public int meri_id;

	public int eqptp;

	public cfg_skill_sres sres;

	public int itmtp;

	public int aff;

	public int carr_lvl;

	public int cast_rang;

	public int learn_level;

	public string icon;

	public int learn_skill_lvl;

	public string s_eff;

	public string name;

	public string desc;

	public List<int> nob_state;

	public cfg_skill_tres tres;

	public cfg_skill_fly fly;

	public int deblocking;

	public List<cfg_skill_jump> jump;

	public int marry_tree_lvl;

	public int need_carrlvl;

	public int need_skill;

	public int need_skill_lvl;

	public List<cfg_skill_need_skill_lvl_list> need_skill_lvl_list;
}
