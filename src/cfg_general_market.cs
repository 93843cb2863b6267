/*
 * Two ints, acpmis and sell, and the element type of cfg_general_mission_tar.market.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_market{
	public int acpmis;//已完成的任务
	public int sell;//市场出售

	public cfg_general_market(){
	
	}
}
