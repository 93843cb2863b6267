using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// Status-effect record that can be read by string key. A field counts as present only when
/// cfg_root_base.ContainsValue accepts its current value, so fields left at their constructor
/// default can read as absent.
/// </summary>
[Serializable]
public class cfg_skill_state : cfg_var_base
{
	public cfg_skill_state()
	{
		// -22222 is the unset marker for int fields. A field kept at this value is meant to read
		// as missing, so writing 0 here instead would make it look set.
		this.max_cnt = -22222;
		this.off_rec = -22222;
		// Strings start empty rather than null, so getters never hand back null for a string
		// field.
		this.icon = string.Empty;
		// Nested lists and objects are created up front so callers can add to them without a null
		// check.
		this.s_states = new List<cfg_skill_s_states>();
		this.id = -22222;
		this.agry_buf = -22222;
		this.tp = -22222;
		this.name = string.Empty;
		this.eff = string.Empty;
		this.gb = -22222;
		this.att = new cfg_skill_att();
		this.mvaction = string.Empty;
		this.unique = new cfg_skill_unique();
		this.timer = new cfg_skill_timer();
		this.skill_buf = -22222;
		this.notshow = -22222;
		this.die_keep = -22222;
		this.avatar = new List<int>();
		this.onlyname = string.Empty;
		this.taitan = -22222;
		this.hungnpc = -22222;
		this.state_type = -22222;
	}

	/// <summary>
	/// Returns 0 both for an absent key and for a key that isn't an int field, so 0 alone can't
	/// tell the two apart.
	/// </summary>
	public int GetInt(string key)
	{
		if (!this.ContainsKey(key))
		{
			return 0;
		}
		// The null check makes a null key fall through to the default return instead of throwing
		// in the switch.
		string a;
		if ((a = key) != null)
		{
			switch (a)
			{
			case "max_cnt":
				return this.max_cnt;
			case "off_rec":
				return this.off_rec;
			case "id":
				return this.id;
			case "agry_buf":
				return this.agry_buf;
			case "tp":
				return this.tp;
			case "gb":
				return this.gb;
			case "skill_buf":
				return this.skill_buf;
			case "notshow":
				return this.notshow;
			case "die_keep":
				return this.die_keep;
			case "taitan":
				return this.taitan;
			case "hungnpc":
				return this.hungnpc;
			case "state_type":
				return this.state_type;
			}
		}
		return 0;
	}

	/// <summary>
	/// An absent or non-string key yields an empty string, never null.
	/// </summary>
	public string GetStr(string key)
	{
		if (!this.ContainsKey(key))
		{
			return string.Empty;
		}
		string a;
		if ((a = key) != null)
		{
			switch (a)
			{
			case "icon":
				return this.icon;
			case "name":
				return this.name;
			case "eff":
				return this.eff;
			case "mvaction":
				return this.mvaction;
			case "onlyname":
				return this.onlyname;
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Only "avatar" is an int list. Any other key, or an avatar value that counts as absent, gives
	/// null.
	/// </summary>
	public List<int> GetIntList(string key)
	{
		if (!this.ContainsKey(key))
		{
			return null;
		}
		string a;
		if ((a = key) != null)
		{
			if (a == "avatar")
			{
				return this.avatar;
			}
		}
		return null;
	}

	/// <summary>
	/// Every readable key must have a case here. A key without one always reports false, and then
	/// all getters and both member lists skip it.
	/// </summary>
	public bool ContainsKey(string key)
	{
		string a;
		if ((a = key) != null)
		{
			switch (a)
			{
			case "max_cnt":
				return cfg_root_base.ContainsValue(this.max_cnt);
			case "off_rec":
				return cfg_root_base.ContainsValue(this.off_rec);
			case "icon":
				return cfg_root_base.ContainsValue(this.icon);
			case "s_states":
				return cfg_root_base.ContainsValue(this.s_states);
			case "id":
				return cfg_root_base.ContainsValue(this.id);
			case "agry_buf":
				return cfg_root_base.ContainsValue(this.agry_buf);
			case "tp":
				return cfg_root_base.ContainsValue(this.tp);
			case "name":
				return cfg_root_base.ContainsValue(this.name);
			case "eff":
				return cfg_root_base.ContainsValue(this.eff);
			case "gb":
				return cfg_root_base.ContainsValue(this.gb);
			case "att":
				return cfg_root_base.ContainsValue(this.att);
			case "mvaction":
				return cfg_root_base.ContainsValue(this.mvaction);
			case "unique":
				return cfg_root_base.ContainsValue(this.unique);
			case "timer":
				return cfg_root_base.ContainsValue(this.timer);
			case "skill_buf":
				return cfg_root_base.ContainsValue(this.skill_buf);
			case "notshow":
				return cfg_root_base.ContainsValue(this.notshow);
			case "die_keep":
				return cfg_root_base.ContainsValue(this.die_keep);
			case "avatar":
				return cfg_root_base.ContainsValue(this.avatar);
			case "onlyname":
				return cfg_root_base.ContainsValue(this.onlyname);
			case "taitan":
				return cfg_root_base.ContainsValue(this.taitan);
			case "hungnpc":
				return cfg_root_base.ContainsValue(this.hungnpc);
			case "state_type":
				return cfg_root_base.ContainsValue(this.state_type);
			}
		}
		return false;
	}

	/// <summary>
	/// Ints come back boxed. Lists and nested objects come back as the same instances the record
	/// holds, so changes made through them change the record.
	/// </summary>
	public object GetObj(string key)
	{
		if (!this.ContainsKey(key))
		{
			return null;
		}
		string a;
		if ((a = key) != null)
		{
			switch (a)
			{
			case "max_cnt":
				return this.max_cnt;
			case "off_rec":
				return this.off_rec;
			case "icon":
				return this.icon;
			case "s_states":
				return this.s_states;
			case "id":
				return this.id;
			case "agry_buf":
				return this.agry_buf;
			case "tp":
				return this.tp;
			case "name":
				return this.name;
			case "eff":
				return this.eff;
			case "gb":
				return this.gb;
			case "att":
				return this.att;
			case "mvaction":
				return this.mvaction;
			case "unique":
				return this.unique;
			case "timer":
				return this.timer;
			case "skill_buf":
				return this.skill_buf;
			case "notshow":
				return this.notshow;
			case "die_keep":
				return this.die_keep;
			case "avatar":
				return this.avatar;
			case "onlyname":
				return this.onlyname;
			case "taitan":
				return this.taitan;
			case "hungnpc":
				return this.hungnpc;
			case "state_type":
				return this.state_type;
			}
		}
		return null;
	}

	/// <summary>
	/// Names follow field-declaration order and include only keys that ContainsKey accepts. This
	/// order must match GetAllMemberObjs so the two lists line up index by index.
	/// </summary>
	public List<string> GetAllMemberNames()
	{
		List<string> list = new List<string>();
		if (this.ContainsKey("max_cnt"))
		{
			list.Add("max_cnt");
		}
		if (this.ContainsKey("off_rec"))
		{
			list.Add("off_rec");
		}
		if (this.ContainsKey("icon"))
		{
			list.Add("icon");
		}
		if (this.ContainsKey("s_states"))
		{
			list.Add("s_states");
		}
		if (this.ContainsKey("id"))
		{
			list.Add("id");
		}
		if (this.ContainsKey("agry_buf"))
		{
			list.Add("agry_buf");
		}
		if (this.ContainsKey("tp"))
		{
			list.Add("tp");
		}
		if (this.ContainsKey("name"))
		{
			list.Add("name");
		}
		if (this.ContainsKey("eff"))
		{
			list.Add("eff");
		}
		if (this.ContainsKey("gb"))
		{
			list.Add("gb");
		}
		if (this.ContainsKey("att"))
		{
			list.Add("att");
		}
		if (this.ContainsKey("mvaction"))
		{
			list.Add("mvaction");
		}
		if (this.ContainsKey("unique"))
		{
			list.Add("unique");
		}
		if (this.ContainsKey("timer"))
		{
			list.Add("timer");
		}
		if (this.ContainsKey("skill_buf"))
		{
			list.Add("skill_buf");
		}
		if (this.ContainsKey("notshow"))
		{
			list.Add("notshow");
		}
		if (this.ContainsKey("die_keep"))
		{
			list.Add("die_keep");
		}
		if (this.ContainsKey("avatar"))
		{
			list.Add("avatar");
		}
		if (this.ContainsKey("onlyname"))
		{
			list.Add("onlyname");
		}
		if (this.ContainsKey("taitan"))
		{
			list.Add("taitan");
		}
		if (this.ContainsKey("hungnpc"))
		{
			list.Add("hungnpc");
		}
		if (this.ContainsKey("state_type"))
		{
			list.Add("state_type");
		}
		return list;
	}

	/// <summary>
	/// Values come out in the same order as GetAllMemberNames. Adding a field means adding it to
	/// both methods at the same position.
	/// </summary>
	public List<object> GetAllMemberObjs()
	{
		List<object> list = new List<object>();
		if (this.ContainsKey("max_cnt"))
		{
			list.Add(this.max_cnt);
		}
		if (this.ContainsKey("off_rec"))
		{
			list.Add(this.off_rec);
		}
		if (this.ContainsKey("icon"))
		{
			list.Add(this.icon);
		}
		if (this.ContainsKey("s_states"))
		{
			list.Add(this.s_states);
		}
		if (this.ContainsKey("id"))
		{
			list.Add(this.id);
		}
		if (this.ContainsKey("agry_buf"))
		{
			list.Add(this.agry_buf);
		}
		if (this.ContainsKey("tp"))
		{
			list.Add(this.tp);
		}
		if (this.ContainsKey("name"))
		{
			list.Add(this.name);
		}
		if (this.ContainsKey("eff"))
		{
			list.Add(this.eff);
		}
		if (this.ContainsKey("gb"))
		{
			list.Add(this.gb);
		}
		if (this.ContainsKey("att"))
		{
			list.Add(this.att);
		}
		if (this.ContainsKey("mvaction"))
		{
			list.Add(this.mvaction);
		}
		if (this.ContainsKey("unique"))
		{
			list.Add(this.unique);
		}
		if (this.ContainsKey("timer"))
		{
			list.Add(this.timer);
		}
		if (this.ContainsKey("skill_buf"))
		{
			list.Add(this.skill_buf);
		}
		if (this.ContainsKey("notshow"))
		{
			list.Add(this.notshow);
		}
		if (this.ContainsKey("die_keep"))
		{
			list.Add(this.die_keep);
		}
		if (this.ContainsKey("avatar"))
		{
			list.Add(this.avatar);
		}
		if (this.ContainsKey("onlyname"))
		{
			list.Add(this.onlyname);
		}
		if (this.ContainsKey("taitan"))
		{
			list.Add(this.taitan);
		}
		if (this.ContainsKey("hungnpc"))
		{
			list.Add(this.hungnpc);
		}
		if (this.ContainsKey("state_type"))
		{
			list.Add(this.state_type);
		}
		return list;
	}

	/// <summary>
	/// Always returns null for this record type, whatever the key.
	/// </summary>
	public cfg_att_base GetAtt(string key)
	{
		return null;
	}

	/// <summary>
	/// Always returns null, whatever the key.
	/// </summary>
	public List<cfg_item_attchk> GetItemAttchks(string key)
	{
		return null;
	}

	public int max_cnt;

	public int off_rec;

	public string icon;

	public List<cfg_skill_s_states> s_states;

	public int id;

	public int agry_buf;

	public int tp;

	public string name;

	public string eff;

	public int gb;

	public cfg_skill_att att;

	public string mvaction;

	public cfg_skill_unique unique;

	public cfg_skill_timer timer;

	public int skill_buf;

	public int notshow;

	public int die_keep;

	public List<int> avatar;

	public string onlyname;

	public int taitan;

	public int hungnpc;

	public int state_type;
}
