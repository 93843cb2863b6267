/*
 * Serializable map from int keys to cfg_skill_skill records, adding no members.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_skill_dict : SerializableDictionary<int, cfg_skill_skill>
{
	public cfg_skill_skill_dict()
	{
	}
}
