/*
 * Serializable level record holding four integers and two lists, bk_skill and cost_item, both
 * created empty so a new record has no null lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_bk_lvl
{
	public cfg_skill_bk_lvl()
	{
		this.bk_skill = new List<cfg_skill_bk_skill>();
		this.cost_item = new List<cfg_skill_cost_item>();
	}

	public int lvl;

	public int up_skexp;

	public int up_gold;

	public int up_level;

	public List<cfg_skill_bk_skill> bk_skill;

	public List<cfg_skill_cost_item> cost_item;
}
