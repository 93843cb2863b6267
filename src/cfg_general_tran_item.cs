/*
 * Serializable record of an int tpid and an int cnt, the same shape as cfg_general_cost_item.
 */
using System;

[Serializable]
public class cfg_general_tran_item
{
	public int tpid;
	public int cnt;
}
