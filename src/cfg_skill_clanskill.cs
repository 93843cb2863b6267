/*
 * Serializable record pairing an int id with a list of cfg_skill_clanskill_lv entries, created
 * empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_clanskill
{
	public cfg_skill_clanskill()
	{
		this.lv = new List<cfg_skill_clanskill_lv>();
	}

	public int id;

	public List<cfg_skill_clanskill_lv> lv;
}
