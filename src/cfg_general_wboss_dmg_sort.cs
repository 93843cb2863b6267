/*
 * Pairs an mid int with an awd list of cfg_general_awd entries, which the constructor creates
 * empty.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_wboss_dmg_sort
{
	public List<cfg_general_awd> awd; //奖励
	public int mid; 	//小怪ID

	public cfg_general_wboss_dmg_sort()
	{
		this.awd = new List<cfg_general_awd>();
	}
}
