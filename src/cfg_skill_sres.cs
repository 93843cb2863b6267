/*
 * Serializable holder of one string, tar_eff, set to empty so a new instance has no null string.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_sres
{
	public cfg_skill_sres()
	{
		this.tar_eff = string.Empty;
	}

	public string tar_eff;
}
