/*
 * Holds one equipment record as public fields and lets callers read them by string key through the
 * cfg_var_base overrides. Most key lookups first call ContainsKey, which matches the key against
 * the field names and then passes that field's current value to the inherited ContainsValue; a key
 * counts only when both succeed. GetInt, GetStr and GetObj then read the field through a second
 * switch, and GetAllMemberNames and GetAllMemberObjs walk every field in declaration order with
 * the same filter. GetAtt and GetItemAttchks skip ContainsKey and read the list fields directly.
 */
using System;
using System.Collections.Generic;

[System.Serializable]
public class cfg_item_equip : cfg_var_base
{
	/// <summary>
	/// Integer fields start at -22222 from the constructor. GetInt, GetObj and the member
	/// enumerators reach them by a key spelled exactly like the field.
	/// </summary>
	public int hole_grp;
	public int limit_max;
	public int add_att_grp;
	public int sellable;
	public int broadcast;
	/// <summary>
	/// Collection fields start as empty lists rather than null, which lets GetAtt read Count
	/// directly. If one of the attribute lists is later set to null, GetAtt on that key throws at
	/// the Count read.
	/// </summary>
	public List<cfg_item_attchk> attchk;
	public int wlog;
	public List<cfg_item_normal_att> normal_att;
	public int id;
	/// <summary>
	/// String fields start as string.Empty, and GetStr and GetObj return them as stored.
	/// </summary>
	public string spritename;
	public int posuniq;
	public int eqp_forge_grp;
	public int sellprice;
	public int lv;
	public int sup_frg_att_grp;
	public int gold;
	public List<cfg_item_forge_att> forge_att;
	public int atlas;
	public int takepos;
	public int rnkv;
	public string itemname;
	public int pos;
	public int limit_price;
	public int ex_att_grp;
	public int type;
	public int qual;
	public int cate;
	public int avatar;
	public int addition_att_grp;
	public int limit_min;
	public List<cfg_item_forge_sp_att> forge_sp_att;
	public int eqp_suit_grp;
	public int tizhen;
	public List<cfg_item_grade_att> grade_att;
	public int eqp_grade_grp;
	public int suitid;
	public List<cfg_item_add_skil_lvl> add_skil_lvl;
	public int eqp_fh_grp;
	public int awaken_id;
	public int tz;
	public int limit_max_price;
	public int shape;
	public int edu_tm;
	public int transfer_att_grp;
	public string order;
	public int flag_ex_grp;
	public int yb;
	public int gld_pick_range;
	public int skillid;
	public int exp_mul;
	public int bind;
	public int grow_hole;
	public int eqp_matk_max;
	/// <summary>
	/// This dictionary-typed field can be reached only through ContainsKey, GetObj and the member
	/// enumerators; no typed getter here reads it.
	/// </summary>
	public cfg_item_forge_lvl_att_dict forge_lvl_att;
	public int eqp_matk_min;
	public string name;
	public string desc;
	public List<cfg_item_unstack_att> unstack_att;
	public int eqp_atk_min;
	public int decomp;
	public int eqp_atk_max;
	public int tp;

	/// <summary>
	/// Gives every field a defined starting value: -22222 for ints and empty for strings. Each
	/// collection gets its own fresh instance, so no two records share a list or dictionary.
	/// </summary>
	public cfg_item_equip()
	{
		this.hole_grp = -22222;
		this.limit_max = -22222;
		this.add_att_grp = -22222;
		this.sellable = -22222;
		this.broadcast = -22222;
		// GetObj, GetItemAttchks and GetAllMemberObjs all return this same list reference, so
		// edits made through them land in this record.
		this.attchk = new List<cfg_item_attchk>();
		this.wlog = -22222;
		this.normal_att = new List<cfg_item_normal_att>();
		this.id = -22222;
		this.spritename = string.Empty;
		this.posuniq = -22222;
		this.eqp_forge_grp = -22222;
		this.sellprice = -22222;
		this.lv = -22222;
		this.sup_frg_att_grp = -22222;
		this.gold = -22222;
		this.forge_att = new List<cfg_item_forge_att>();
		this.atlas = -22222;
		this.takepos = -22222;
		this.rnkv = -22222;
		this.itemname = string.Empty;
		this.pos = -22222;
		this.limit_price = -22222;
		this.ex_att_grp = -22222;
		this.type = -22222;
		this.qual = -22222;
		this.cate = -22222;
		this.avatar = -22222;
		this.addition_att_grp = -22222;
		this.limit_min = -22222;
		this.forge_sp_att = new List<cfg_item_forge_sp_att>();
		this.eqp_suit_grp = -22222;
		this.tizhen = -22222;
		this.grade_att = new List<cfg_item_grade_att>();
		this.eqp_grade_grp = -22222;
		this.suitid = -22222;
		this.add_skil_lvl = new List<cfg_item_add_skil_lvl>();
		this.eqp_fh_grp = -22222;
		this.awaken_id = -22222;
		this.tz = -22222;
		this.limit_max_price = -22222;
		this.shape = -22222;
		this.edu_tm = -22222;
		this.transfer_att_grp = -22222;
		this.order = string.Empty;
		this.flag_ex_grp = -22222;
		this.yb = -22222;
		this.gld_pick_range = -22222;
		this.skillid = -22222;
		this.exp_mul = -22222;
		this.bind = -22222;
		this.grow_hole = -22222;
		this.eqp_matk_max = -22222;
		// Like the lists, forge_lvl_att is a separate object per record and is handed out by
		// reference through GetObj.
		this.forge_lvl_att = new cfg_item_forge_lvl_att_dict();
		this.eqp_matk_min = -22222;
		this.name = string.Empty;
		this.desc = string.Empty;
		this.unstack_att = new List<cfg_item_unstack_att>();
		this.eqp_atk_min = -22222;
		this.decomp = -22222;
		this.eqp_atk_max = -22222;
		this.tp = -22222;
	}

	/// <summary>
	/// Returns the named int field, or 0 in three cases: ContainsKey refuses the key, the key is
	/// unknown, or the key names a string or collection field that ContainsKey accepts but this
	/// switch has no case for. A stored 0 therefore looks the same as a miss, so callers that must
	/// tell them apart should call ContainsKey themselves. Example: GetInt("name"), with a name
	/// value that passes ContainsKey, falls through the switch and yields 0.
	/// </summary>
	public override int GetInt(string key)
	{
		// A null key matches no case in ContainsKey's string switch, so it ends here with 0 rather
		// than throwing.
		if (!this.ContainsKey(key)) { return 0;}
		switch (key)
		{
		case "hole_grp": return this.hole_grp;
		case "limit_max": return this.limit_max;
		case "add_att_grp": return this.add_att_grp;
		case "sellable": return this.sellable;
		case "broadcast": return this.broadcast;
		case "wlog": return this.wlog;
		case "id": return this.id;
		case "posuniq": return this.posuniq;
		case "eqp_forge_grp": return this.eqp_forge_grp;
		case "sellprice": return this.sellprice;
		case "lv": return this.lv;
		case "sup_frg_att_grp": return this.sup_frg_att_grp;
		case "gold": return this.gold;
		case "atlas": return this.atlas;
		case "takepos": return this.takepos;
		case "rnkv": return this.rnkv;
		case "pos": return this.pos;
		case "limit_price": return this.limit_price;
		case "ex_att_grp": return this.ex_att_grp;
		case "type": return this.type;
		case "qual": return this.qual;
		case "cate": return this.cate;
		case "avatar": return this.avatar;
		case "addition_att_grp": return this.addition_att_grp;
		case "limit_min": return this.limit_min;
		case "eqp_suit_grp": return this.eqp_suit_grp;
		case "tizhen": return this.tizhen;
		case "eqp_grade_grp": return this.eqp_grade_grp;
		case "suitid": return this.suitid;
		case "eqp_fh_grp": return this.eqp_fh_grp;
		case "awaken_id": return this.awaken_id;
		case "tz": return this.tz;
		case "limit_max_price": return this.limit_max_price;
		case "shape": return this.shape;
		case "edu_tm": return this.edu_tm;
		case "transfer_att_grp": return this.transfer_att_grp;
		case "flag_ex_grp": return this.flag_ex_grp;
		case "yb": return this.yb;
		case "gld_pick_range": return this.gld_pick_range;
		case "skillid": return this.skillid;
		case "exp_mul": return this.exp_mul;
		case "bind": return this.bind;
		case "grow_hole": return this.grow_hole;
		case "eqp_matk_max": return this.eqp_matk_max;
		case "eqp_matk_min": return this.eqp_matk_min;
		case "eqp_atk_min": return this.eqp_atk_min;
		case "decomp": return this.decomp;
		case "eqp_atk_max": return this.eqp_atk_max;
		case "tp": return this.tp;
		}
		// Reached for keys that passed ContainsKey but are not int fields, such as the list,
		// dictionary and string members.
		return 0;
	}

	/// <summary>
	/// Follows the same two-step pattern as GetInt but covers the five string fields. Every other
	/// key, int and list keys included, yields string.Empty, which cannot be told apart from a
	/// stored empty string.
	/// </summary>
	public override string GetStr(string key)
	{
		if (!this.ContainsKey(key)) { return String.Empty;}
		switch (key)
		{
		case "spritename": return this.spritename;
		case "itemname": return this.itemname;
		case "order": return this.order;
		case "name": return this.name;
		case "desc": return this.desc;
		}
		return string.Empty;
	}

	/// <summary>
	/// No field here is a List&lt;int&gt;, so every key ends in null whether or not ContainsKey
	/// accepts it; the check only decides which return statement is taken.
	/// </summary>
	public override List<int> GetIntList(string key)
	{
		if (!this.ContainsKey(key)) { return null;}
		return null;
	}

	/// <summary>
	/// Acts as the gate for GetInt, GetStr, GetIntList, GetObj and the member enumerators. The
	/// string switch is case-sensitive, so "ID" or "Name" match nothing and return false. The
	/// ContainsValue overload used depends on each field's type (int, string, list or dictionary),
	/// so the meaning of present can differ between field kinds.
	/// </summary>
	public override bool ContainsKey(string key)
	{
		switch (key)
		{
		// When ContainsValue rejects the value, each case breaks out to the shared false at the
		// end, so a rejected known key answers the same as an unknown key.
		case "hole_grp":
			{
			 if(ContainsValue(hole_grp)){ return true; }
			}
			break;
		case "limit_max":
			{
			 if(ContainsValue(limit_max)){ return true; }
			}
			break;
		case "add_att_grp":
			{
			 if(ContainsValue(add_att_grp)){ return true; }
			}
			break;
		case "sellable":
			{
			 if(ContainsValue(sellable)){ return true; }
			}
			break;
		case "broadcast":
			{
			 if(ContainsValue(broadcast)){ return true; }
			}
			break;
		case "attchk":
			{
			 if(ContainsValue(attchk)){ return true; }
			}
			break;
		case "wlog":
			{
			 if(ContainsValue(wlog)){ return true; }
			}
			break;
		case "normal_att":
			{
			 if(ContainsValue(normal_att)){ return true; }
			}
			break;
		case "id":
			{
			 if(ContainsValue(id)){ return true; }
			}
			break;
		case "spritename":
			{
			 if(ContainsValue(spritename)){ return true; }
			}
			break;
		case "posuniq":
			{
			 if(ContainsValue(posuniq)){ return true; }
			}
			break;
		case "eqp_forge_grp":
			{
			 if(ContainsValue(eqp_forge_grp)){ return true; }
			}
			break;
		case "sellprice":
			{
			 if(ContainsValue(sellprice)){ return true; }
			}
			break;
		case "lv":
			{
			 if(ContainsValue(lv)){ return true; }
			}
			break;
		case "sup_frg_att_grp":
			{
			 if(ContainsValue(sup_frg_att_grp)){ return true; }
			}
			break;
		case "gold":
			{
			 if(ContainsValue(gold)){ return true; }
			}
			break;
		case "forge_att":
			{
			 if(ContainsValue(forge_att)){ return true; }
			}
			break;
		case "atlas":
			{
			 if(ContainsValue(atlas)){ return true; }
			}
			break;
		case "takepos":
			{
			 if(ContainsValue(takepos)){ return true; }
			}
			break;
		case "rnkv":
			{
			 if(ContainsValue(rnkv)){ return true; }
			}
			break;
		case "itemname":
			{
			 if(ContainsValue(itemname)){ return true; }
			}
			break;
		case "pos":
			{
			 if(ContainsValue(pos)){ return true; }
			}
			break;
		case "limit_price":
			{
			 if(ContainsValue(limit_price)){ return true; }
			}
			break;
		case "ex_att_grp":
			{
			 if(ContainsValue(ex_att_grp)){ return true; }
			}
			break;
		case "type":
			{
			 if(ContainsValue(type)){ return true; }
			}
			break;
		case "qual":
			{
			 if(ContainsValue(qual)){ return true; }
			}
			break;
		case "cate":
			{
			 if(ContainsValue(cate)){ return true; }
			}
			break;
		case "avatar":
			{
			 if(ContainsValue(avatar)){ return true; }
			}
			break;
		case "addition_att_grp":
			{
			 if(ContainsValue(addition_att_grp)){ return true; }
			}
			break;
		case "limit_min":
			{
			 if(ContainsValue(limit_min)){ return true; }
			}
			break;
		case "forge_sp_att":
			{
			 if(ContainsValue(forge_sp_att)){ return true; }
			}
			break;
		case "eqp_suit_grp":
			{
			 if(ContainsValue(eqp_suit_grp)){ return true; }
			}
			break;
		case "tizhen":
			{
			 if(ContainsValue(tizhen)){ return true; }
			}
			break;
		case "grade_att":
			{
			 if(ContainsValue(grade_att)){ return true; }
			}
			break;
		case "eqp_grade_grp":
			{
			 if(ContainsValue(eqp_grade_grp)){ return true; }
			}
			break;
		case "suitid":
			{
			 if(ContainsValue(suitid)){ return true; }
			}
			break;
		case "add_skil_lvl":
			{
			 if(ContainsValue(add_skil_lvl)){ return true; }
			}
			break;
		case "eqp_fh_grp":
			{
			 if(ContainsValue(eqp_fh_grp)){ return true; }
			}
			break;
		case "awaken_id":
			{
			 if(ContainsValue(awaken_id)){ return true; }
			}
			break;
		case "tz":
			{
			 if(ContainsValue(tz)){ return true; }
			}
			break;
		case "limit_max_price":
			{
			 if(ContainsValue(limit_max_price)){ return true; }
			}
			break;
		case "shape":
			{
			 if(ContainsValue(shape)){ return true; }
			}
			break;
		case "edu_tm":
			{
			 if(ContainsValue(edu_tm)){ return true; }
			}
			break;
		case "transfer_att_grp":
			{
			 if(ContainsValue(transfer_att_grp)){ return true; }
			}
			break;
		case "order":
			{
			 if(ContainsValue(order)){ return true; }
			}
			break;
		case "flag_ex_grp":
			{
			 if(ContainsValue(flag_ex_grp)){ return true; }
			}
			break;
		case "yb":
			{
			 if(ContainsValue(yb)){ return true; }
			}
			break;
		case "gld_pick_range":
			{
			 if(ContainsValue(gld_pick_range)){ return true; }
			}
			break;
		case "skillid":
			{
			 if(ContainsValue(skillid)){ return true; }
			}
			break;
		case "exp_mul":
			{
			 if(ContainsValue(exp_mul)){ return true; }
			}
			break;
		case "bind":
			{
			 if(ContainsValue(bind)){ return true; }
			}
			break;
		case "grow_hole":
			{
			 if(ContainsValue(grow_hole)){ return true; }
			}
			break;
		case "eqp_matk_max":
			{
			 if(ContainsValue(eqp_matk_max)){ return true; }
			}
			break;
		case "forge_lvl_att":
			{
			 if(ContainsValue(forge_lvl_att)){ return true; }
			}
			break;
		case "eqp_matk_min":
			{
			 if(ContainsValue(eqp_matk_min)){ return true; }
			}
			break;
		case "name":
			{
			 if(ContainsValue(name)){ return true; }
			}
			break;
		case "desc":
			{
			 if(ContainsValue(desc)){ return true; }
			}
			break;
		case "unstack_att":
			{
			 if(ContainsValue(unstack_att)){ return true; }
			}
			break;
		case "eqp_atk_min":
			{
			 if(ContainsValue(eqp_atk_min)){ return true; }
			}
			break;
		case "decomp":
			{
			 if(ContainsValue(decomp)){ return true; }
			}
			break;
		case "eqp_atk_max":
			{
			 if(ContainsValue(eqp_atk_max)){ return true; }
			}
			break;
		case "tp":
			{
			 if(ContainsValue(tp)){ return true; }
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Returns any accepted field as object. Int fields come back boxed, so callers must unbox them
	/// as int; casting the object straight to long or another numeric type throws
	/// InvalidCastException. List, dictionary and string fields come back as the record's own
	/// references, so changing a returned list changes this record.
	/// </summary>
	public override object GetObj(string key)
	{
		if (!this.ContainsKey(key)) { return null;}
		switch (key)
		{
		case "hole_grp": return this.hole_grp;
		case "limit_max": return this.limit_max;
		case "add_att_grp": return this.add_att_grp;
		case "sellable": return this.sellable;
		case "broadcast": return this.broadcast;
		case "attchk": return this.attchk;
		case "wlog": return this.wlog;
		case "normal_att": return this.normal_att;
		case "id": return this.id;
		case "spritename": return this.spritename;
		case "posuniq": return this.posuniq;
		case "eqp_forge_grp": return this.eqp_forge_grp;
		case "sellprice": return this.sellprice;
		case "lv": return this.lv;
		case "sup_frg_att_grp": return this.sup_frg_att_grp;
		case "gold": return this.gold;
		case "forge_att": return this.forge_att;
		case "atlas": return this.atlas;
		case "takepos": return this.takepos;
		case "rnkv": return this.rnkv;
		case "itemname": return this.itemname;
		case "pos": return this.pos;
		case "limit_price": return this.limit_price;
		case "ex_att_grp": return this.ex_att_grp;
		case "type": return this.type;
		case "qual": return this.qual;
		case "cate": return this.cate;
		case "avatar": return this.avatar;
		case "addition_att_grp": return this.addition_att_grp;
		case "limit_min": return this.limit_min;
		case "forge_sp_att": return this.forge_sp_att;
		case "eqp_suit_grp": return this.eqp_suit_grp;
		case "tizhen": return this.tizhen;
		case "grade_att": return this.grade_att;
		case "eqp_grade_grp": return this.eqp_grade_grp;
		case "suitid": return this.suitid;
		case "add_skil_lvl": return this.add_skil_lvl;
		case "eqp_fh_grp": return this.eqp_fh_grp;
		case "awaken_id": return this.awaken_id;
		case "tz": return this.tz;
		case "limit_max_price": return this.limit_max_price;
		case "shape": return this.shape;
		case "edu_tm": return this.edu_tm;
		case "transfer_att_grp": return this.transfer_att_grp;
		case "order": return this.order;
		case "flag_ex_grp": return this.flag_ex_grp;
		case "yb": return this.yb;
		case "gld_pick_range": return this.gld_pick_range;
		case "skillid": return this.skillid;
		case "exp_mul": return this.exp_mul;
		case "bind": return this.bind;
		case "grow_hole": return this.grow_hole;
		case "eqp_matk_max": return this.eqp_matk_max;
		case "forge_lvl_att": return this.forge_lvl_att;
		case "eqp_matk_min": return this.eqp_matk_min;
		case "name": return this.name;
		case "desc": return this.desc;
		case "unstack_att": return this.unstack_att;
		case "eqp_atk_min": return this.eqp_atk_min;
		case "decomp": return this.decomp;
		case "eqp_atk_max": return this.eqp_atk_max;
		case "tp": return this.tp;
		}
		// Reached only for a key that ContainsKey accepts but this switch does not list, or for a
		// key ContainsKey refused, which already returned null above.
		return null;
	}

	/// <summary>
	/// Lists the keys that pass ContainsKey, in field declaration order, calling ContainsKey once
	/// per field. Example: if only id and name pass, the result is ["id", "name"].
	/// </summary>
	public override List<string> GetAllMemberNames()
	{
		// A new list is built on each call, so callers may sort or trim the result without
		// affecting this record.
		List<string> tmp = new List<string>();
		if(ContainsKey("hole_grp")){tmp.Add("hole_grp");}
		if(ContainsKey("limit_max")){tmp.Add("limit_max");}
		if(ContainsKey("add_att_grp")){tmp.Add("add_att_grp");}
		if(ContainsKey("sellable")){tmp.Add("sellable");}
		if(ContainsKey("broadcast")){tmp.Add("broadcast");}
		if(ContainsKey("attchk")){tmp.Add("attchk");}
		if(ContainsKey("wlog")){tmp.Add("wlog");}
		if(ContainsKey("normal_att")){tmp.Add("normal_att");}
		if(ContainsKey("id")){tmp.Add("id");}
		if(ContainsKey("spritename")){tmp.Add("spritename");}
		if(ContainsKey("posuniq")){tmp.Add("posuniq");}
		if(ContainsKey("eqp_forge_grp")){tmp.Add("eqp_forge_grp");}
		if(ContainsKey("sellprice")){tmp.Add("sellprice");}
		if(ContainsKey("lv")){tmp.Add("lv");}
		if(ContainsKey("sup_frg_att_grp")){tmp.Add("sup_frg_att_grp");}
		if(ContainsKey("gold")){tmp.Add("gold");}
		if(ContainsKey("forge_att")){tmp.Add("forge_att");}
		if(ContainsKey("atlas")){tmp.Add("atlas");}
		if(ContainsKey("takepos")){tmp.Add("takepos");}
		if(ContainsKey("rnkv")){tmp.Add("rnkv");}
		if(ContainsKey("itemname")){tmp.Add("itemname");}
		if(ContainsKey("pos")){tmp.Add("pos");}
		if(ContainsKey("limit_price")){tmp.Add("limit_price");}
		if(ContainsKey("ex_att_grp")){tmp.Add("ex_att_grp");}
		if(ContainsKey("type")){tmp.Add("type");}
		if(ContainsKey("qual")){tmp.Add("qual");}
		if(ContainsKey("cate")){tmp.Add("cate");}
		if(ContainsKey("avatar")){tmp.Add("avatar");}
		if(ContainsKey("addition_att_grp")){tmp.Add("addition_att_grp");}
		if(ContainsKey("limit_min")){tmp.Add("limit_min");}
		if(ContainsKey("forge_sp_att")){tmp.Add("forge_sp_att");}
		if(ContainsKey("eqp_suit_grp")){tmp.Add("eqp_suit_grp");}
		if(ContainsKey("tizhen")){tmp.Add("tizhen");}
		if(ContainsKey("grade_att")){tmp.Add("grade_att");}
		if(ContainsKey("eqp_grade_grp")){tmp.Add("eqp_grade_grp");}
		if(ContainsKey("suitid")){tmp.Add("suitid");}
		if(ContainsKey("add_skil_lvl")){tmp.Add("add_skil_lvl");}
		if(ContainsKey("eqp_fh_grp")){tmp.Add("eqp_fh_grp");}
		if(ContainsKey("awaken_id")){tmp.Add("awaken_id");}
		if(ContainsKey("tz")){tmp.Add("tz");}
		if(ContainsKey("limit_max_price")){tmp.Add("limit_max_price");}
		if(ContainsKey("shape")){tmp.Add("shape");}
		if(ContainsKey("edu_tm")){tmp.Add("edu_tm");}
		if(ContainsKey("transfer_att_grp")){tmp.Add("transfer_att_grp");}
		if(ContainsKey("order")){tmp.Add("order");}
		if(ContainsKey("flag_ex_grp")){tmp.Add("flag_ex_grp");}
		if(ContainsKey("yb")){tmp.Add("yb");}
		if(ContainsKey("gld_pick_range")){tmp.Add("gld_pick_range");}
		if(ContainsKey("skillid")){tmp.Add("skillid");}
		if(ContainsKey("exp_mul")){tmp.Add("exp_mul");}
		if(ContainsKey("bind")){tmp.Add("bind");}
		if(ContainsKey("grow_hole")){tmp.Add("grow_hole");}
		if(ContainsKey("eqp_matk_max")){tmp.Add("eqp_matk_max");}
		if(ContainsKey("forge_lvl_att")){tmp.Add("forge_lvl_att");}
		if(ContainsKey("eqp_matk_min")){tmp.Add("eqp_matk_min");}
		if(ContainsKey("name")){tmp.Add("name");}
		if(ContainsKey("desc")){tmp.Add("desc");}
		if(ContainsKey("unstack_att")){tmp.Add("unstack_att");}
		if(ContainsKey("eqp_atk_min")){tmp.Add("eqp_atk_min");}
		if(ContainsKey("decomp")){tmp.Add("decomp");}
		if(ContainsKey("eqp_atk_max")){tmp.Add("eqp_atk_max");}
		if(ContainsKey("tp")){tmp.Add("tp");}
		return tmp;
	}

	/// <summary>
	/// Applies the same checks in the same order as GetAllMemberNames, so index i here holds the
	/// value for the key at index i there. That holds only if no field changes between the two
	/// calls. With only id and name passing, the result is [id, name]. Ints are boxed and
	/// collections are the live references, as in GetObj.
	/// </summary>
	public override List<object> GetAllMemberObjs()
	{
		List<object> tmp = new List<object>();
		if(ContainsKey("hole_grp")){tmp.Add(this.hole_grp);}
		if(ContainsKey("limit_max")){tmp.Add(this.limit_max);}
		if(ContainsKey("add_att_grp")){tmp.Add(this.add_att_grp);}
		if(ContainsKey("sellable")){tmp.Add(this.sellable);}
		if(ContainsKey("broadcast")){tmp.Add(this.broadcast);}
		if(ContainsKey("attchk")){tmp.Add(this.attchk);}
		if(ContainsKey("wlog")){tmp.Add(this.wlog);}
		if(ContainsKey("normal_att")){tmp.Add(this.normal_att);}
		if(ContainsKey("id")){tmp.Add(this.id);}
		if(ContainsKey("spritename")){tmp.Add(this.spritename);}
		if(ContainsKey("posuniq")){tmp.Add(this.posuniq);}
		if(ContainsKey("eqp_forge_grp")){tmp.Add(this.eqp_forge_grp);}
		if(ContainsKey("sellprice")){tmp.Add(this.sellprice);}
		if(ContainsKey("lv")){tmp.Add(this.lv);}
		if(ContainsKey("sup_frg_att_grp")){tmp.Add(this.sup_frg_att_grp);}
		if(ContainsKey("gold")){tmp.Add(this.gold);}
		if(ContainsKey("forge_att")){tmp.Add(this.forge_att);}
		if(ContainsKey("atlas")){tmp.Add(this.atlas);}
		if(ContainsKey("takepos")){tmp.Add(this.takepos);}
		if(ContainsKey("rnkv")){tmp.Add(this.rnkv);}
		if(ContainsKey("itemname")){tmp.Add(this.itemname);}
		if(ContainsKey("pos")){tmp.Add(this.pos);}
		if(ContainsKey("limit_price")){tmp.Add(this.limit_price);}
		if(ContainsKey("ex_att_grp")){tmp.Add(this.ex_att_grp);}
		if(ContainsKey("type")){tmp.Add(this.type);}
		if(ContainsKey("qual")){tmp.Add(this.qual);}
		if(ContainsKey("cate")){tmp.Add(this.cate);}
		if(ContainsKey("avatar")){tmp.Add(this.avatar);}
		if(ContainsKey("addition_att_grp")){tmp.Add(this.addition_att_grp);}
		if(ContainsKey("limit_min")){tmp.Add(this.limit_min);}
		if(ContainsKey("forge_sp_att")){tmp.Add(this.forge_sp_att);}
		if(ContainsKey("eqp_suit_grp")){tmp.Add(this.eqp_suit_grp);}
		if(ContainsKey("tizhen")){tmp.Add(this.tizhen);}
		if(ContainsKey("grade_att")){tmp.Add(this.grade_att);}
		if(ContainsKey("eqp_grade_grp")){tmp.Add(this.eqp_grade_grp);}
		if(ContainsKey("suitid")){tmp.Add(this.suitid);}
		if(ContainsKey("add_skil_lvl")){tmp.Add(this.add_skil_lvl);}
		if(ContainsKey("eqp_fh_grp")){tmp.Add(this.eqp_fh_grp);}
		if(ContainsKey("awaken_id")){tmp.Add(this.awaken_id);}
		if(ContainsKey("tz")){tmp.Add(this.tz);}
		if(ContainsKey("limit_max_price")){tmp.Add(this.limit_max_price);}
		if(ContainsKey("shape")){tmp.Add(this.shape);}
		if(ContainsKey("edu_tm")){tmp.Add(this.edu_tm);}
		if(ContainsKey("transfer_att_grp")){tmp.Add(this.transfer_att_grp);}
		if(ContainsKey("order")){tmp.Add(this.order);}
		if(ContainsKey("flag_ex_grp")){tmp.Add(this.flag_ex_grp);}
		if(ContainsKey("yb")){tmp.Add(this.yb);}
		if(ContainsKey("gld_pick_range")){tmp.Add(this.gld_pick_range);}
		if(ContainsKey("skillid")){tmp.Add(this.skillid);}
		if(ContainsKey("exp_mul")){tmp.Add(this.exp_mul);}
		if(ContainsKey("bind")){tmp.Add(this.bind);}
		if(ContainsKey("grow_hole")){tmp.Add(this.grow_hole);}
		if(ContainsKey("eqp_matk_max")){tmp.Add(this.eqp_matk_max);}
		if(ContainsKey("forge_lvl_att")){tmp.Add(this.forge_lvl_att);}
		if(ContainsKey("eqp_matk_min")){tmp.Add(this.eqp_matk_min);}
		if(ContainsKey("name")){tmp.Add(this.name);}
		if(ContainsKey("desc")){tmp.Add(this.desc);}
		if(ContainsKey("unstack_att")){tmp.Add(this.unstack_att);}
		if(ContainsKey("eqp_atk_min")){tmp.Add(this.eqp_atk_min);}
		if(ContainsKey("decomp")){tmp.Add(this.decomp);}
		if(ContainsKey("eqp_atk_max")){tmp.Add(this.eqp_atk_max);}
		if(ContainsKey("tp")){tmp.Add(this.tp);}
		return tmp;
	}

	/// <summary>
	/// Returns the first entry of one of the five attribute lists as cfg_att_base. It returns null
	/// when that list is empty or when the key is anything else, attchk, add_skil_lvl and
	/// forge_lvl_att included. ContainsKey is not consulted, so an entry comes back even for a key
	/// that ContainsKey would refuse. Example: normal_att holding three entries yields
	/// normal_att[0], and entries 1 and 2 are never returned by this method.
	/// </summary>
	public override cfg_att_base GetAtt(string key)
	{
		switch (key)
		{
		case "normal_att":
			{
			 // The Count guard stops an empty list from throwing on index 0 and lets the case fall
			 // through to the null at the end.
			 if(this.normal_att.Count > 0) { return normal_att[0]; }
			}
			break;
		case "forge_att":
			{
			 if(this.forge_att.Count > 0) { return forge_att[0]; }
			}
			break;
		case "forge_sp_att":
			{
			 if(this.forge_sp_att.Count > 0) { return forge_sp_att[0]; }
			}
			break;
		case "grade_att":
			{
			 if(this.grade_att.Count > 0) { return grade_att[0]; }
			}
			break;
		case "unstack_att":
			{
			 if(this.unstack_att.Count > 0) { return unstack_att[0]; }
			}
			break;
		}
		return null;
	}

	/// <summary>
	/// Only the key attchk returns anything: the live attchk list, possibly empty, with no
	/// ContainsKey check. Every other key yields null, so a caller can tell an unsupported key
	/// (null) from a record with no checks (an empty list).
	/// </summary>
	public override List<cfg_item_attchk> GetItemAttchks(string key)
	{
		switch (key)
		{
		case "attchk": return this.attchk;
		}
		return null;
	}
}
