/*
 * Holds the skill configuration tables in the same pattern as the NPC root. cfg_skill_root owns
 * int-keyed dictionaries plus one plain list, and DeserializeAll finalizes the dictionaries nested
 * in each skill and skill book before their outer tables. cfg_skill_bstate also exposes its fields
 * by string key through cfg_var_base overrides. ContainsKey decides whether a field is present via
 * cfg_root_base.ContainsValue, and each getter checks it first, falling back to 0, an empty string
 * or null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#region Serializable Class

[Serializable]
public class cfg_skill_root : cfg_root_base
{
	public cfg_skill_bstate_dict bstate;
	public cfg_skill_state_dict state;
	public cfg_skill_skill_dict skill;
	public cfg_skill_skill_book_dict skill_book;
	/// <summary>
	/// clanskill is a plain List, not a SerializableDictionary, so DeserializeAllDict never touches
	/// it.
	/// </summary>
	public List<cfg_skill_clanskill> clanskill;
	public cfg_skill_skill_lvl_achk_dict skill_lvl_achk;
	public cfg_skill_root()
	{
		bstate = new cfg_skill_bstate_dict();
		state = new cfg_skill_state_dict();
		skill = new cfg_skill_skill_dict();
		skill_book = new cfg_skill_skill_book_dict();
		clanskill = new List<cfg_skill_clanskill>();
		skill_lvl_achk = new cfg_skill_skill_lvl_achk_dict();
	}

	public void DeserializeAll()
	{
		DeserializeAllDict();
		DeserializeAllPublic();
	}
	public void DeserializeAllDict()
	{
		bstate.OnAfterDeserialize();
		state.OnAfterDeserialize();
		// Each skill's lv dictionary is finalized before the skill table itself, and likewise each
		// book's bk_lvl before skill_book.
		foreach(cfg_skill_skill var in skill.ValueList)
		{
			var.lv.OnAfterDeserialize();
		}
		skill.OnAfterDeserialize();
		foreach(cfg_skill_skill_book var in skill_book.ValueList)
		{
			var.bk_lvl.OnAfterDeserialize();
		}
		skill_book.OnAfterDeserialize();
		skill_lvl_achk.OnAfterDeserialize();
	}
	public void DeserializeAllPublic()
	{
	}
}

[Serializable]
public class cfg_skill_bstate_dict : SerializableDictionary<int, cfg_skill_bstate>
{
	public cfg_skill_bstate_dict()
	{
	}
}

[Serializable]
public class cfg_skill_bstate : cfg_var_base
{
	public cfg_skill_eff eff;
	public string icon;
	public string name;
	public int id;
	public int uni_tp;
	public int tm;
	public int merg_tm;
	public int off_rec;
	public int die_keep;
	public cfg_skill_bstate()
	{
		eff = new cfg_skill_eff();
		icon = string.Empty;
		name = string.Empty;
		// Every int field starts at -22222; ContainsKey passes that value to
		// cfg_root_base.ContainsValue, so whether it counts as present is decided there.
		id = -22222;
		uni_tp = -22222;
		tm = -22222;
		merg_tm = -22222;
		off_rec = -22222;
		die_keep = -22222;
	}

	/// <summary>
	/// Unknown keys, absent fields and the non-int keys all yield 0. For example, GetInt("name")
	/// may pass ContainsKey but matches no case, so it falls through to return 0.
	/// </summary>
	public override int GetInt(string key)
	{
		if(false==ContainsKey(key))
			return 0;
		switch(key)
		{
			case "id":
			return id;
			case "uni_tp":
			return uni_tp;
			case "tm":
			return tm;
			case "merg_tm":
			return merg_tm;
			case "off_rec":
			return off_rec;
			case "die_keep":
			return die_keep;
		}
		return 0;
	}

	/// <summary>
	/// Only icon and name can return a value; any other key returns string.Empty.
	/// </summary>
	public override string GetStr(string key)
	{
		if(false==ContainsKey(key))
			return string.Empty;
		switch(key)
		{
			case "icon":
			return icon;
			case "name":
			return name;
		}
		return string.Empty;
	}

	/// <summary>
	/// This type has no int list fields, so both paths return null.
	/// </summary>
	public override List<int> GetIntList(string key)
	{
		if(false==ContainsKey(key))
			return null;
		return null;
	}

	/// <summary>
	/// Each case tests its own field's current value; a known key whose value is rejected breaks
	/// out and returns false, just like an unknown key.
	/// </summary>
	public override bool ContainsKey(string key)
	{
		switch(key)
		{
			case "eff":
			if(true==cfg_root_base.ContainsValue(eff))
				return true;
			break;
			case "icon":
			if(true==cfg_root_base.ContainsValue(icon))
				return true;
			break;
			case "name":
			if(true==cfg_root_base.ContainsValue(name))
				return true;
			break;
			case "id":
			if(true==cfg_root_base.ContainsValue(id))
				return true;
			break;
			case "uni_tp":
			if(true==cfg_root_base.ContainsValue(uni_tp))
				return true;
			break;
			case "tm":
			if(true==cfg_root_base.ContainsValue(tm))
				return true;
			break;
			case "merg_tm":
			if(true==cfg_root_base.ContainsValue(merg_tm))
				return true;
			break;
			case "off_rec":
			if(true==cfg_root_base.ContainsValue(off_rec))
				return true;
			break;
			case "die_keep":
			if(true==cfg_root_base.ContainsValue(die_keep))
				return true;
			break;
		}
		return false;
	}

	/// <summary>
	/// Int fields are boxed into object, and eff is returned as the same instance the field holds.
	/// </summary>
	public override object GetObj(string key)
	{
		if(false==ContainsKey(key))
			return null;
		switch(key)
		{
			case "eff":
			return eff;
			case "icon":
			return icon;
			case "name":
			return name;
			case "id":
			return id;
			case "uni_tp":
			return uni_tp;
			case "tm":
			return tm;
			case "merg_tm":
			return merg_tm;
			case "off_rec":
			return off_rec;
			case "die_keep":
			return die_keep;
		}
		return null;
	}

	/// <summary>
	/// Names are added in the same order in which GetAllMemberObjs adds values, so index i in one
	/// list matches index i in the other while no field changes between the two calls.
	/// </summary>
	public override List<string> GetAllMemberNames()
	{
		List<string> names = new List<string>();
		if(ContainsKey("eff"))
			names.Add("eff");
		if(ContainsKey("icon"))
			names.Add("icon");
		if(ContainsKey("name"))
			names.Add("name");
		if(ContainsKey("id"))
			names.Add("id");
		if(ContainsKey("uni_tp"))
			names.Add("uni_tp");
		if(ContainsKey("tm"))
			names.Add("tm");
		if(ContainsKey("merg_tm"))
			names.Add("merg_tm");
		if(ContainsKey("off_rec"))
			names.Add("off_rec");
		if(ContainsKey("die_keep"))
			names.Add("die_keep");
		return names;
	}

	public override List<object> GetAllMemberObjs()
	{
		List<object> objs = new List<object>();
		if(ContainsKey("eff"))
			objs.Add(eff);
		if(ContainsKey("icon"))
			objs.Add(icon);
		if(ContainsKey("name"))
			objs.Add(name);
		if(ContainsKey("id"))
			objs.Add(id);
		if(ContainsKey("uni_tp"))
			objs.Add(uni_tp);
		if(ContainsKey("tm"))
			objs.Add(tm);
		if(ContainsKey("merg_tm"))
			objs.Add(merg_tm);
		if(ContainsKey("off_rec"))
			objs.Add(off_rec);
		if(ContainsKey("die_keep"))
			objs.Add(die_keep);
		return objs;
	}

	/// <summary>
	/// This type holds no attribute or item-check data, so GetAtt and GetItemAttchks return null
	/// for any key.
	/// </summary>
	public override cfg_att_base GetAtt(string key)
	{
		return null;
	}

	public override List<cfg_item_attchk> GetItemAttchks(string key)
	{
		return null;
	}
}

[Serializable]
public class cfg_skill_eff
{
	public int maxpar;
	public int tp;
	public int par;
	public int add;
	public int ticktm;
	public cfg_skill_eff()
	{
	}
}

[Serializable]
public class cfg_skill_state_dict : SerializableDictionary<int, cfg_skill_state>
{
	public cfg_skill_state_dict()
	{
	}
}
#endregion
