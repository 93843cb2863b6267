/*
 * Serializable pair of integers, uni_prior and uni_tp, nested as unique in cfg_skill_state.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_unique
{
	public cfg_skill_unique()
	{
	}

	public int uni_prior;

	public int uni_tp;
}
