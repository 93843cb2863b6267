/*
 * Serializable record of thirteen integer fields, nested as sres in each cfg_skill_lv; it has no
 * reference members, so construction needs no setup.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_lv_sres
{
	public cfg_skill_lv_sres()
	{
	}

	public int state_par;

	public int dmg_min;

	public int hp_dmg;

	public int rmv_1stat;

	public int rmv_stat;

	public int no_dmg;

	public int noratk;

	public int state_tm;

	public int dmg_max;

	public int tar_state;

	public int mp_dmg;

	public int aff;

	public int stat_rat;
}
