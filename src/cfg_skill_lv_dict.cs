/*
 * Serializable map from int keys to cfg_skill_lv records; cfg_skill_skill holds one as lv.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_lv_dict : SerializableDictionary<int, cfg_skill_lv>
{
	public cfg_skill_lv_dict()
	{
	}
}
