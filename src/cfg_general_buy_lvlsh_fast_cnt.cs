/*
 * Serializable row of three ints, chk_vip, cost_gold and cost_yb, all left at zero by the empty
 * constructor.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_buy_lvlsh_fast_cnt{
	public int chk_vip;//检测VIP等级
	public int cost_gold;//消耗金币
	public int cost_yb;//消耗元宝

	public cfg_general_buy_lvlsh_fast_cnt(){
	
	}
}
