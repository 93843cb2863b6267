/*
 * Serializable pair of integers, redtm and stid, kept in the stat_tm_red_add list of
 * cfg_skill_att.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_stat_tm_red_add
{
	public cfg_skill_stat_tm_red_add()
	{
	}

	public int redtm;

	public int stid;
}
