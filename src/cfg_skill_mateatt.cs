/*
 * Serializable attribute entry that adds nothing to cfg_att_base; cfg_skill_lv keeps a list of
 * them.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_mateatt : cfg_att_base
{
	public cfg_skill_mateatt()
	{
	}
}
