/*
 * Serializable record of two int fields, idx_cnt and cost_yb, defaulting to zero.
 */
using System;

[Serializable]
public class cfg_general_buy_exchange_presrige
{
	public int idx_cnt;
	public int cost_yb;
}
