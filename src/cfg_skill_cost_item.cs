/*
 * Serializable pair of integers, tpid and cnt, kept in the cost_item list of cfg_skill_bk_lvl.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_cost_item
{
	public cfg_skill_cost_item()
	{
	}

	public int tpid;

	public int cnt;
}
