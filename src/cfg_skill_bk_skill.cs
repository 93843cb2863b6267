/*
 * Serializable record of three integers, idx, sklvl and skid, with no behaviour.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_bk_skill
{
	public cfg_skill_bk_skill()
	{
	}

	public int idx;

	public int sklvl;

	public int skid;
}
