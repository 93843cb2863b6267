/*
 * Serializable record of two integers, end_eff and fly_eff, held as fly by cfg_skill_skill.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_fly
{
	public cfg_skill_fly()
	{
	}

	public int end_eff;

	public int fly_eff;
}
