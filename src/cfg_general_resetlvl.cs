/*
 * Holds the lvl, lvl_need, lvl_down, rate and attpt_add ints, an attchk list and a single
 * cfg_general_cost; the constructor creates both the list and the cost object, so neither is null
 * on a new instance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_resetlvl
{
	public int lvl_need;//突破需要等级
	public int lvl_down;//重置降低等级
	public int rate;//重置降低等级随机几率
	public int attpt_add;//属性点数量加成倍数
	public int lvl;
	public List<cfg_attchk_base> attchk;//突破监测
	public cfg_general_cost cost;

	public cfg_general_resetlvl()
	{
		attchk = new List<cfg_attchk_base>();
		cost = new cfg_general_cost();
	}
}
