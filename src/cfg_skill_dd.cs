/*
 * Serializable record of five integers, kept as entries in the dd list of cfg_skill_timer.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_dd
{
	public cfg_skill_dd()
	{
	}

	public int dd_type;

	public int hp_dmg;

	public int mp_dmg;

	public int mp_per;

	public int hp_per;
}
