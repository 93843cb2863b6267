/*
 * Pairs an nobpt value with a list of cfg_general_itm entries, initialized empty at declaration.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class cfg_general_break_cost
{
	public int nobpt; 	//类型
	public List<cfg_general_itm> itm = new List<cfg_general_itm>(); 	//花费道具
}
