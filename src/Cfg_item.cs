/*
 * Declares serializable configuration records for item attribute data. There is an adjustment
 * container holding four lists of name-tagged entries, a string-keyed dictionary of forge
 * special-attribute levels, and int-keyed extra-attribute groups whose entries carry a rate and a
 * list of attributes. The classes hold no logic. Their constructors set strings to empty and lists
 * and dictionaries to new empty instances, so a freshly built record can be iterated without null
 * checks; int and float fields start at zero.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_item_attchk_adjust
{
	public List<cfg_item_exatt> exatt;
	public List<cfg_item_flvl> flvl;
	public List<cfg_item_supfrg> supfrg;
	public List<cfg_item_lv> lv;
	public cfg_item_attchk_adjust()
	{
		exatt = new List<cfg_item_exatt>();
		flvl = new List<cfg_item_flvl>();
		supfrg = new List<cfg_item_supfrg>();
		lv = new List<cfg_item_lv>();
	}
};
[Serializable]
public class cfg_item_exatt
{
	public string name;
	public int mul;
	public int add;
	public cfg_item_exatt()
	{
		name = String.Empty;
	}
};
[Serializable]
public class cfg_item_flvl
{
	public string name;
	public int mul;
	public int add;
	public cfg_item_flvl()
	{
		name = String.Empty;
	}
};
[Serializable]
public class cfg_item_supfrg
{
	public string name;
	public string supatt;
	public cfg_item_supfrg()
	{
		name = String.Empty;
		supatt = String.Empty;
	}
};
[Serializable]
public class cfg_item_lv
{
	public string name;
	public int add;
	public int mul;
	public cfg_item_lv()
	{
		name = String.Empty;
	}
};
[Serializable]
public class cfg_item_forge_sp_att_lvl_dict : SerializableDictionary<string, cfg_item_forge_sp_att_lvl>
{
}
[Serializable]
public class cfg_item_forge_sp_att_lvl
{
	public string name;
	/// <summary>
	/// Built in the constructor, so each forge entry owns its own empty att_lvl table rather than
	/// sharing one.
	/// </summary>
	public cfg_item_att_lvl_dict att_lvl;
	public cfg_item_forge_sp_att_lvl()
	{
		name = String.Empty;
		att_lvl = new cfg_item_att_lvl_dict();
	}
};
[Serializable]
public class cfg_item_ex_att_att
{
	public string name;
	public string mulatt;
	public float val;
	public cfg_item_ex_att_att()
	{
		name = String.Empty;
		mulatt = String.Empty;
	}
};
[Serializable]
public class cfg_item_ex_att
{
	public int id;
	public int rate;
	public List<cfg_item_ex_att_att> att;
	public int yb;
	public cfg_item_ex_att()
	{
		att = new List<cfg_item_ex_att_att>();
	}
};
[Serializable]
public class cfg_item_ex_att_grp_dict : SerializableDictionary<int, cfg_item_ex_att_grp>
{
}
[Serializable]
public class cfg_item_ex_att_grp
{
	public int mincnt;
	/// <summary>
	/// mincnt and maxcnt sit beside this list as plain ints; nothing in this class relates them to
	/// the list's length.
	/// </summary>
	public List<cfg_item_ex_att> ex_att;
	public int maxcnt;
	public int id;
	public cfg_item_ex_att_grp()
	{
		ex_att = new List<cfg_item_ex_att>();
	}
};
