/*
 * Serializable record kept in the tres list of cfg_skill_lv. Every field of cfg_skill_lv_sres also
 * appears here, alongside atktype, matk_add, matk_mul, skil_idx and a nested cfg_skill_fmv that
 * the constructor creates.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_lv_tres
{
	public cfg_skill_lv_tres()
	{
		this.fmv = new cfg_skill_fmv();
	}

	public int atktype;

	public int noratk;

	public int dmg_min;

	public int hp_dmg;

	public int rmv_1stat;

	public int rmv_stat;

	public int state_par;

	public int dmg_max;

	public int matk_add;

	public int tar_state;

	public int mp_dmg;

	public int aff;

	public int no_dmg;

	public int state_tm;

	public int matk_mul;

	public cfg_skill_fmv fmv;

	public int stat_rat;

	public int skil_idx;
}
