/*
 * Serializable record of the ints type and id, the int list ltpid and a cfg_general_plan list,
 * both lists starting empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_level_sell_plan
{
	public int type;
	public List<int> ltpid = new List<int>();
	public int id;
	public List<cfg_general_plan> plan = new List<cfg_general_plan>();
}
