/*
 * Serializable level record of four integers plus an att list of cfg_skill_att entries, which the
 * constructor creates empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_clanskill_lv
{
	public cfg_skill_clanskill_lv()
	{
		this.att = new List<cfg_skill_att>();
	}

	public int clan_lvl;

	public List<cfg_skill_att> att;

	public int clang;

	public int lv;

	public int broadcast;
}
