/*
 * Serializable holder of two int fields, cost_gold and cost_bndyb, both defaulting to zero.
 */
using System;

[Serializable]
public class cfg_general_active_hole
{
	public int cost_gold;
	public int cost_bndyb;
}
