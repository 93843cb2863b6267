/*
 * Plain data classes that hold composition settings. A compose_conf holds a list of compose_items,
 * each compose_items holds a list of compose_info entries, and every level carries its own attchk
 * list and showSign flag. RecipePos pairs a recipe id with three indices.
 */
using System.Collections.Generic;

public class RecipePos
{
	public uint recipe;
	public int faIndex1;
	public int faIndex2;
	public int faIndex3;
}

public class compose_conf
{
	public List<cfg_attchk_base> attchk;
	public List<compose_items> items;
	public uint tp;
	public compose_tmchk tmchk;
	public bool showSign;
}

public class compose_items
{
	public uint id;
	public string name;
	public List<compose_info> info;
	public List<cfg_attchk_base> attchk;
	public bool showSign;
}

public class compose_info
{
	public uint itemid;
	public bool multi;
	public string name;
	public uint recipe;
	public uint type;
	public string desc;
	public List<cfg_attchk_base> attchk;
	public List<info_itemchk> itemchk;
	public bool showSign;

	public compose_info ()
	{
		// desc starts as an empty string rather than null.
		this.desc = string.Empty;
	}
}

public class compose_tmchk
{
	public int optm;
	public int cb_optm;

	public compose_tmchk ()
	{
		// Both timing values start at -1 until they are assigned.
		this.optm = -1;
		this.cb_optm = -1;
	}
}

public class info_itemchk
{
	public uint cnt;
	public uint tpid;
}
