/*
 * Serializable record of two strings, set to empty by the constructor, and one integer;
 * cfg_skill_skill holds one as tres.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_tres
{
	public cfg_skill_tres()
	{
		this.tar_eff = string.Empty;
		this.tar_scene_eff = string.Empty;
	}

	public string tar_eff;

	public int aff;

	public string tar_scene_eff;
}
