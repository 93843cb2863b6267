/*
 * Serializable attribute entry that extends cfg_att_base and starts with an empty stat_tm_red_add
 * list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_att : cfg_att_base
{
	public cfg_skill_att()
	{
		this.stat_tm_red_add = new List<cfg_skill_stat_tm_red_add>();
	}

	public List<cfg_skill_stat_tm_red_add> stat_tm_red_add;
}
