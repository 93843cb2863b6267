/*
 * Plain serializable row with min and max bounds and a yb amount.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_buy_act_v
{
	public int min; 	//最小值
	public int max; 	//最大值
	public int yb; 	//元宝

	public cfg_general_buy_act_v()
	{
	}
}
