/*
 * Serializable world boss configuration plus per-boss drop lists. The drop root is a
 * SerializableDictionary keyed by int, and each value holds a mid and a list of drop items. Each
 * drop item answers name-based lookups through its ContainsKey override, which tests the named
 * field's value with cfg_root_base.ContainsValue. GetInt, GetObj and both GetAllMember methods go
 * through that check, so a field is returned only when the check passes for its current value.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_worldboss {
	public int tp;
	public List< cfg_client_general_worldboss_boss > boss;
	public cfg_client_general_worldboss() {
		boss = new List< cfg_client_general_worldboss_boss >();
	}
}
[System.Serializable]
public class cfg_client_general_worldboss_boss {
	public int mid;
	public int pos;
	public int spwan_time;
	public int t;
	public int tp;
	public string color;
	public int mapid;
	public int level;
	public string transpos;
	public int x;
	public int y;
	public string boss_img;
	public string desc1;
	public int camp;
	public int ltpid;
	public string image;
	public List< string > desc2;
	public int diff;
	public int scale;
	public int rang;
	public cfg_client_general_worldboss_boss() {
		color = string.Empty;
		transpos = string.Empty;
		boss_img = string.Empty;
		desc1 = string.Empty;
		image = string.Empty;
		desc2 = new List< string >();
	}
}
[System.Serializable]
public class cfg_client_general_worldbossDrop {
	public cfg_client_general_worldbossDrop_boss_dict boss;
	public cfg_client_general_worldbossDrop() {
		boss = new cfg_client_general_worldbossDrop_boss_dict();
	}
}
[System.Serializable]
public class cfg_client_general_worldbossDrop_boss_dict : SerializableDictionary< int, cfg_client_general_worldbossDrop_boss > {
}
[System.Serializable]
public class cfg_client_general_worldbossDrop_boss {
	public int mid;
	public List< cfg_client_general_worldbossDrop_boss_item > item;
	public cfg_client_general_worldbossDrop_boss() {
		item = new List< cfg_client_general_worldbossDrop_boss_item >();
	}
}
[System.Serializable]
public class cfg_client_general_worldbossDrop_boss_item : cfg_var_base {
	public int carr;
	public int camp;
	public int sex;
	public int tpid;
	public int cnt;
	public int exatt;
	public int ex_att_grp;
	/// <summary>
	/// All seven ints start at -22222 instead of 0, so ContainsKey tests that value for any field
	/// not assigned after construction.
	/// </summary>
	public cfg_client_general_worldbossDrop_boss_item() {
		carr = -22222;
		camp = -22222;
		sex = -22222;
		tpid = -22222;
		cnt = -22222;
		exatt = -22222;
		ex_att_grp = -22222;
	}
	/// <summary>
	/// Returns the named field when ContainsKey accepts it, and 0 otherwise. For example,
	/// GetInt("cnt") returns cnt only if ContainsValue(cnt) is true, while an unknown key such as
	/// "mapid" falls to the default and gives 0.
	/// </summary>
	public override int GetInt(String key) {
		if (!ContainsKey(key)) {
			return 0;
		}
		switch (key) {
		case "carr":
			return carr;
		case "camp":
			return camp;
		case "sex":
			return sex;
		case "tpid":
			return tpid;
		case "cnt":
			return cnt;
		case "exatt":
			return exatt;
		case "ex_att_grp":
			return ex_att_grp;
		default:
			break;
		}
		return 0;
	}
	/// <summary>
	/// This type has no string fields, so the result is string.Empty whether or not the key is
	/// known; GetIntList likewise yields null for every key.
	/// </summary>
	public override string GetStr(String key) {
		if (!ContainsKey(key)) {
			return string.Empty;
		}
		return string.Empty;
	}
	public override List< int > GetIntList(String key) {
		if (!ContainsKey(key)) {
			return null;
		}
		return null;
	}
	/// <summary>
	/// Matches the key to one of the seven int fields and passes that field's current value to
	/// cfg_root_base.ContainsValue. Any key outside those seven, including null, reaches the
	/// default and gives false.
	/// </summary>
	public override bool ContainsKey(String key) {
		switch (key) {
		case "carr":
			if (cfg_root_base.ContainsValue(carr)) return true;
			break;
		case "camp":
			if (cfg_root_base.ContainsValue(camp)) return true;
			break;
		case "sex":
			if (cfg_root_base.ContainsValue(sex)) return true;
			break;
		case "tpid":
			if (cfg_root_base.ContainsValue(tpid)) return true;
			break;
		case "cnt":
			if (cfg_root_base.ContainsValue(cnt)) return true;
			break;
		case "exatt":
			if (cfg_root_base.ContainsValue(exatt)) return true;
			break;
		case "ex_att_grp":
			if (cfg_root_base.ContainsValue(ex_att_grp)) return true;
			break;
		default:
			break;
		}
		return false;
	}
	/// <summary>
	/// Uses the same lookup as GetInt, but boxes the int to an object, and a rejected or unknown
	/// key gives null instead of 0.
	/// </summary>
	public override Object GetObj(String key) {
		if (!ContainsKey(key)) {
			return null;
		}
		switch (key) {
		case "carr":
			return carr;
		case "camp":
			return camp;
		case "sex":
			return sex;
		case "tpid":
			return tpid;
		case "cnt":
			return cnt;
		case "exatt":
			return exatt;
		case "ex_att_grp":
			return ex_att_grp;
		default:
			break;
		}
		return null;
	}
	/// <summary>
	/// Builds names in a fixed order (carr, camp, sex, tpid, cnt, exatt, ex_att_grp), keeping only
	/// those ContainsKey accepts, so the list can be empty.
	/// </summary>
	public override List< string > GetAllMemberNames() {
		List< string > keys = new List< string >();
		if(ContainsKey("carr")) {
			keys.Add("carr");
		}
		if(ContainsKey("camp")) {
			keys.Add("camp");
		}
		if(ContainsKey("sex")) {
			keys.Add("sex");
		}
		if(ContainsKey("tpid")) {
			keys.Add("tpid");
		}
		if(ContainsKey("cnt")) {
			keys.Add("cnt");
		}
		if(ContainsKey("exatt")) {
			keys.Add("exatt");
		}
		if(ContainsKey("ex_att_grp")) {
			keys.Add("ex_att_grp");
		}
		return keys;
	}
	/// <summary>
	/// Returns boxed values in the same order and with the same filter as GetAllMemberNames, so
	/// index i here matches index i there.
	/// </summary>
	public override List< Object > GetAllMemberObjs() {
		List< Object > objs = new List< Object >();
		if(ContainsKey("carr")) {
			objs.Add(carr);
		}
		if(ContainsKey("camp")) {
			objs.Add(camp);
		}
		if(ContainsKey("sex")) {
			objs.Add(sex);
		}
		if(ContainsKey("tpid")) {
			objs.Add(tpid);
		}
		if(ContainsKey("cnt")) {
			objs.Add(cnt);
		}
		if(ContainsKey("exatt")) {
			objs.Add(exatt);
		}
		if(ContainsKey("ex_att_grp")) {
			objs.Add(ex_att_grp);
		}
		return objs;
	}
	/// <summary>
	/// This override and GetItemAttchks both return null for any key.
	/// </summary>
	public override cfg_att_base GetAtt(String key) {
		return null;
	}
	public override List< cfg_item_attchk > GetItemAttchks(String key) {
		return null;
	}
}
