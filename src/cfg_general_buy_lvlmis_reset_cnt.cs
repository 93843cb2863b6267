/*
 * Serializable record of three int fields: chk_vip, cost_gold and cost_yb.
 */
using System;

[Serializable]
public class cfg_general_buy_lvlmis_reset_cnt
{
	public int chk_vip;
	public int cost_gold;
	public int cost_yb;
}
