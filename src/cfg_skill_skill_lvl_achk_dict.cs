/*
 * Serializable map from int keys to cfg_skill_skill_lvl_achk values, adding no members.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_skill_lvl_achk_dict : SerializableDictionary<int, cfg_skill_skill_lvl_achk>
{
	public cfg_skill_skill_lvl_achk_dict()
	{
	}
}
