/*
 * Serializable map from int keys to cfg_skill_bk_lvl records, adding nothing to
 * SerializableDictionary.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_bk_lvl_dict : SerializableDictionary<int, cfg_skill_bk_lvl>
{
	public cfg_skill_bk_lvl_dict()
	{
	}
}
