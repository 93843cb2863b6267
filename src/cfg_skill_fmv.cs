/*
 * Serializable record of three integers, dir, rang and rate, nested in each cfg_skill_lv_tres.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_fmv
{
	public cfg_skill_fmv()
	{
	}

	public int dir;

	public int rang;

	public int rate;
}
