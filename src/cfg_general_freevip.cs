/*
 * Three int settings, can_buy_lvlsh_fast_cnt, today_ladder_buy_cnt and
 * today_goddess_upgrade_yb_cnt, all zero by default.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_freevip{
	public int can_buy_lvlsh_fast_cnt;//可以快速购买的系统数量
	public int today_ladder_buy_cnt;//每天天梯挑战次数
	public int today_goddess_upgrade_yb_cnt;//每天女神升阶可以使用钻石的次数

	public cfg_general_freevip(){
	
	}
}
