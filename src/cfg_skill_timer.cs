/*
 * Serializable record holding interval, use_mp_item and a dd list of cfg_skill_dd entries created
 * empty; cfg_skill_state holds one as timer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_timer
{
	public cfg_skill_timer()
	{
		this.dd = new List<cfg_skill_dd>();
	}

	public List<cfg_skill_dd> dd;

	public int interval;

	public int use_mp_item;
}
