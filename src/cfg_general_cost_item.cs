/*
 * Serializable record of an int tpid and an int cnt, both defaulting to zero.
 */
using System;

[Serializable]
public class cfg_general_cost_item
{
	public int tpid;
	public int cnt;
}
