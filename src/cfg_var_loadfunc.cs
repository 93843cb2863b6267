/*
 * Defines serializable item configuration records: int-keyed dictionary types, plain data classes
 * for forging and attributes, and two classes derived from cfg_var_base that expose their fields
 * through string keys. In those two classes, every getter first calls ContainsKey, which passes
 * the field's current value to cfg_root_base.ContainsValue. A field therefore counts as present
 * only when that check accepts the value it holds. Fields start at -22222, string.Empty or an
 * empty list, so unassigned fields are judged on those initial values. The listing methods walk a
 * fixed key order, so the name list and the value list line up index by index.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_item_resolve{
	public int id;
	public int cnt;
}

/// <summary>
/// Non-generic subclass that fixes the key and value types of SerializableDictionary, giving the
/// int-keyed table a concrete named type; it adds no members.
/// </summary>
[Serializable]
public class cfg_item_eqp_forge_cs_dict: SerializableDictionary<int,cfg_item_eqp_forge_cs>{
}
[Serializable]
public class cfg_item_eqp_forge_cs{
	public int id;
	/// <summary>
	/// Starts as an empty list rather than null, so callers can iterate it even when no entries
	/// were assigned.
	/// </summary>
	public List<cfg_item_cs_forge> cs_forge = new List<cfg_item_cs_forge>();
}

[Serializable]
public class cfg_item_cs_forge{
	public int cs;
	public int rate;
}

[Serializable]
public class cfg_item_fh_att_dict: SerializableDictionary<int,cfg_item_fh_att>{
}
/// <summary>
/// Holds its own nested int-keyed dictionary of levels, created empty, so each entry of
/// cfg_item_fh_att_dict carries a second lookup table.
/// </summary>
[Serializable]
public class cfg_item_fh_att{
	public cfg_item_fh_lvl_dict fh_lvl = new cfg_item_fh_lvl_dict();
	public int pos;
}

[Serializable]
public class cfg_item_stone_dict: SerializableDictionary<int,cfg_item_stone>{
}
/// <summary>
/// Stone record readable by string key; the switch statements below map each key to one field.
/// </summary>
[Serializable]
public class cfg_item_stone: cfg_var_base {
	/// <summary>
	/// -22222 is the initial value of every int field here; whether a field counts as present is
	/// decided by cfg_root_base.ContainsValue, not by this class.
	/// </summary>
	public int type = -22222;
	public int mul = -22222;
	public int stntp = -22222;
	public int id = -22222;
	public int sellprice = -22222;
	public List<int> eqppos = new List<int>();
	/// <summary>
	/// Exposed under the key "att", not "stone_att"; ContainsKey, GetObj and GetAtt all use that
	/// name.
	/// </summary>
	public List<cfg_item_stone_att> stone_att = new List<cfg_item_stone_att>();
	public List<cfg_item_add_skil_lvl> add_skil_lvl = new List<cfg_item_add_skil_lvl>();
	public int qual = -22222;
	public int cate = -22222;
	public int stnlvl = -22222;
	public string desc = string.Empty;
	public int yb = -22222;
	public int limit_max = -22222;
	public List<int> source = new List<int>();
	public int wlog = -22222;
	public int btncomp = -22222;
	public int composetype = -22222;
	public int limit_min = -22222;
	public string itemname = string.Empty;
	public string spritename = string.Empty;
	public int atlas = -22222;
	public int limit_price = -22222;
	public int broadcast = -22222;
	public string name = string.Empty;
	public int tp = -22222;

	/// <summary>
	/// Fixed order used by GetAllMemberNames and GetAllMemberObjs. It holds the same 26 keys as the
	/// ContainsKey switch, so a key added there must also be added here or it will never be listed.
	/// </summary>
	private static readonly string[] memberKeys = {
		"type", "mul", "stntp", "id", "sellprice", "eqppos", "att", "add_skil_lvl",
		"qual", "cate", "stnlvl", "desc", "yb", "limit_max", "source", "wlog",
		"btncomp", "composetype", "limit_min", "itemname", "spritename", "atlas",
		"limit_price", "broadcast", "name", "tp"
	};

	/// <summary>
	/// Absent keys and keys that name a non-int member, such as "eqppos" or "desc", both pass or
	/// fail ContainsKey and then end at return 0, so a 0 result cannot tell a missing value from a
	/// stored zero.
	/// </summary>
	public override int GetInt(string key){
		if(!ContainsKey(key)){
			return 0;
		}
		switch(key){
		case "type": return type;
		case "mul": return mul;
		case "stntp": return stntp;
		case "id": return id;
		case "sellprice": return sellprice;
		case "qual": return qual;
		case "cate": return cate;
		case "stnlvl": return stnlvl;
		case "yb": return yb;
		case "limit_max": return limit_max;
		case "wlog": return wlog;
		case "btncomp": return btncomp;
		case "composetype": return composetype;
		case "limit_min": return limit_min;
		case "atlas": return atlas;
		case "limit_price": return limit_price;
		case "broadcast": return broadcast;
		case "tp": return tp;
		}
		return 0;
	}

	/// <summary>
	/// Only the four string members reach a case; an int key that is present still falls through to
	/// string.Empty.
	/// </summary>
	public override string GetStr(string key){
		if(!ContainsKey(key)){
			return string.Empty;
		}
		switch(key){
		case "desc": return desc;
		case "itemname": return itemname;
		case "spritename": return spritename;
		case "name": return name;
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns the field's own list object, so changes made by the caller alter this record; absent
	/// or non-list keys give null.
	/// </summary>
	public override List<int> GetIntList(string key){
		if(!ContainsKey(key)){
			return null;
		}
		switch(key){
		case "eqppos": return eqppos;
		case "source": return source;
		}
		return null;
	}

	/// <summary>
	/// Every getter except GetAtt funnels through here; an unknown key returns false, which makes
	/// those getters return their defaults.
	/// </summary>
	public override bool ContainsKey(string key){
		switch(key){
		case "type": return cfg_root_base.ContainsValue(type);
		case "mul": return cfg_root_base.ContainsValue(mul);
		case "stntp": return cfg_root_base.ContainsValue(stntp);
		case "id": return cfg_root_base.ContainsValue(id);
		case "sellprice": return cfg_root_base.ContainsValue(sellprice);
		case "eqppos": return cfg_root_base.ContainsValue(eqppos);
		case "att": return cfg_root_base.ContainsValue(stone_att);
		case "add_skil_lvl": return cfg_root_base.ContainsValue(add_skil_lvl);
		case "qual": return cfg_root_base.ContainsValue(qual);
		case "cate": return cfg_root_base.ContainsValue(cate);
		case "stnlvl": return cfg_root_base.ContainsValue(stnlvl);
		case "desc": return cfg_root_base.ContainsValue(desc);
		case "yb": return cfg_root_base.ContainsValue(yb);
		case "limit_max": return cfg_root_base.ContainsValue(limit_max);
		case "source": return cfg_root_base.ContainsValue(source);
		case "wlog": return cfg_root_base.ContainsValue(wlog);
		case "btncomp": return cfg_root_base.ContainsValue(btncomp);
		case "composetype": return cfg_root_base.ContainsValue(composetype);
		case "limit_min": return cfg_root_base.ContainsValue(limit_min);
		case "itemname": return cfg_root_base.ContainsValue(itemname);
		case "spritename": return cfg_root_base.ContainsValue(spritename);
		case "atlas": return cfg_root_base.ContainsValue(atlas);
		case "limit_price": return cfg_root_base.ContainsValue(limit_price);
		case "broadcast": return cfg_root_base.ContainsValue(broadcast);
		case "name": return cfg_root_base.ContainsValue(name);
		case "tp": return cfg_root_base.ContainsValue(tp);
		}
		return false;
	}

	/// <summary>
	/// Int fields come back boxed; string and list fields come back as the stored references.
	/// </summary>
	public override object GetObj(string key){
		if(!ContainsKey(key)){
			return null;
		}
		switch(key){
		case "type": return type;
		case "mul": return mul;
		case "stntp": return stntp;
		case "id": return id;
		case "sellprice": return sellprice;
		case "eqppos": return eqppos;
		case "att": return stone_att;
		case "add_skil_lvl": return add_skil_lvl;
		case "qual": return qual;
		case "cate": return cate;
		case "stnlvl": return stnlvl;
		case "desc": return desc;
		case "yb": return yb;
		case "limit_max": return limit_max;
		case "source": return source;
		case "wlog": return wlog;
		case "btncomp": return btncomp;
		case "composetype": return composetype;
		case "limit_min": return limit_min;
		case "itemname": return itemname;
		case "spritename": return spritename;
		case "atlas": return atlas;
		case "limit_price": return limit_price;
		case "broadcast": return broadcast;
		case "name": return name;
		case "tp": return tp;
		}
		return null;
	}

	/// <summary>
	/// Keeps memberKeys order, so the result for a record where only id and name pass ContainsKey
	/// is ["id", "name"].
	/// </summary>
	public override List<string> GetAllMemberNames(){
		List<string> names = new List<string>();
		foreach(string key in memberKeys){
			if(ContainsKey(key)){
				names.Add(key);
			}
		}
		return names;
	}

	/// <summary>
	/// Uses the same key order and filter as GetAllMemberNames, so element i here is the value of
	/// name i there, provided nothing changes between the two calls.
	/// </summary>
	public override List<object> GetAllMemberObjs(){
		List<object> objs = new List<object>();
		foreach(string key in memberKeys){
			if(ContainsKey(key)){
				objs.Add(GetObj(key));
			}
		}
		return objs;
	}

	/// <summary>
	/// Only the first stone_att entry is reachable here; an empty list or any other key gives null.
	/// Unlike the other getters, this method does not consult ContainsKey.
	/// </summary>
	public override cfg_att_base GetAtt(string key){
		if(key == "att" && stone_att.Count > 0){
			return stone_att[0];
		}
		return null;
	}

	/// <summary>
	/// This record has no attchk member, so the result is always null.
	/// </summary>
	public override List<cfg_item_attchk> GetItemAttchks(string key){
		return null;
	}
}

/// <summary>
/// Adds nothing to cfg_att_base; it serves as the element type of cfg_item_stone.stone_att, which
/// lets GetAtt return it as the base type.
/// </summary>
[Serializable]
public class cfg_item_stone_att: cfg_att_base {
}

/// <summary>
/// Pairs a level dictionary with an attchk list, both created empty.
/// </summary>
[Serializable]
public class cfg_item_eqp_aw_total_lvl{
	public cfg_item_lvl_dict lvl = new cfg_item_lvl_dict();
	public List<cfg_item_attchk> attchk = new List<cfg_item_attchk>();
}

[Serializable]
public class cfg_item_eqp_forge_grp_dict: SerializableDictionary<int,cfg_item_eqp_forge_grp>{
}
[Serializable]
public class cfg_item_eqp_forge_grp{
	public cfg_item_forge_lvl_dict forge_lvl = new cfg_item_forge_lvl_dict();
	public int id;
}

[Serializable]
public class cfg_item_forge_lvl_dict: SerializableDictionary<int,cfg_item_forge_lvl>{
}
/// <summary>
/// Unlike the cfg_var_base records, its int fields default to 0 and it has no key-based lookup, so
/// code reads the fields directly.
/// </summary>
[Serializable]
public class cfg_item_forge_lvl{
	public int gold;
	public int faillvl;
	public List<cfg_item_frgitm> frgitm = new List<cfg_item_frgitm>();
	public int rnkvper;
	public int lvl;
	public int rate;
	public int eqp_forge_cs;
	public int is_super_forge;
	public int add_flvl_exp;
	public int flvl_exp;
	public int batch_cnt_max;
	public int embrate;
	public int rmvrate;
	public int batch_cnt_min;
	public int rate_fix_per_cnt;
	public int att_per_max;
	public int att_per_min;
	public int hole;
}

/// <summary>
/// Follows the same pattern as cfg_item_stone, reduced to the single int member bcastitm. Every
/// other key is absent, and GetStr and GetIntList return their empty results without checking.
/// </summary>
[Serializable]
public class cfg_item_specialitm: cfg_var_base {
	public int bcastitm = -22222;

	public override int GetInt(string key){
		if(!ContainsKey(key)){
			return 0;
		}
		if(key == "bcastitm"){
			return bcastitm;
		}
		return 0;
	}

	public override string GetStr(string key){
		return string.Empty;
	}

	public override List<int> GetIntList(string key){
		return null;
	}

	public override bool ContainsKey(string key){
		if(key == "bcastitm"){
			return cfg_root_base.ContainsValue(bcastitm);
		}
		return false;
	}

	public override object GetObj(string key){
		if(!ContainsKey(key)){
			return null;
		}
		if(key == "bcastitm"){
			return bcastitm;
		}
		return null;
	}

	public override List<string> GetAllMemberNames(){
		List<string> names = new List<string>();
		// Mirrors GetAllMemberObjs, so the single name and single value appear together or not at
		// all.
		if(ContainsKey("bcastitm")){
			names.Add("bcastitm");
		}
		return names;
	}

	public override List<object> GetAllMemberObjs(){
		List<object> objs = new List<object>();
		if(ContainsKey("bcastitm")){
			// Adds the field directly, which gives the same boxed value GetObj would return for
			// "bcastitm".
			objs.Add(bcastitm);
		}
		return objs;
	}

	public override cfg_att_base GetAtt(string key){
		return null;
	}

	public override List<cfg_item_attchk> GetItemAttchks(string key){
		return null;
	}
}

/// <summary>
/// Another concrete int-keyed dictionary type; each value holds an id and an attribute list created
/// empty.
/// </summary>
[Serializable]
public class cfg_item_flag_ex_att_dict: SerializableDictionary<int,cfg_item_flag_ex_att>{
}
[Serializable]
public class cfg_item_flag_ex_att{
	public int id;
	public List<cfg_item_att> att = new List<cfg_item_att>();
}
