/*
 * Cost row for one slot, idx with cost_yb and cost_gold, and the element type of
 * cfg_general_grow_hole.hole.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_hole{
	public int cost_yb;//花费元宝
	public int cost_gold;//花费金币
	public int idx;//槽位

	public cfg_general_hole(){
	
	}
}
