/*
 * Holds one row of item configuration in public fields and lets callers read them by string key
 * through the lookup methods overridden from cfg_var_base. Each method first checks its static
 * XLua hotfix delegate and, if one is set, forwards the whole call to it. Otherwise GetInt,
 * GetStr, GetIntList and GetObj ask ContainsKey whether the key is present, map the key to a small
 * number through a static dictionary built on first use, and switch on that number to pick the
 * field. ContainsKey decides presence by passing the field's current value to
 * cfg_root_base.ContainsValue, so it also decides what GetAllMemberNames and GetAllMemberObjs
 * return. The int, string, int-list and member dictionaries number their keys independently, so
 * adding a field means updating every dictionary, switch and enumeration method it belongs in.
 */
using System;
using System.Collections.Generic;
using XLua;

/// <summary>
/// Fields are public and can be assigned directly. After construction, each int field holds -22222,
/// each string field holds string.Empty and each list field holds an empty list. Whether any of
/// these counts as present is left to cfg_root_base.ContainsValue.
/// </summary>
[Serializable]
public class cfg_item_item : cfg_var_base
{
	/// <summary>
	/// Int fields like this one can be read by GetInt and GetObj. They appear in intKeyIndex,
	/// memberKeyIndex and objKeyIndex, each under its own number.
	/// </summary>
	public int type;
	public int mul;
	public int id;
	public string itemname;
	public int sellprice;
	public int wlog;
	public string spritename;
	public int yb;
	public int cate;
	public int atlas;
	public string desc;
	public int qual;
	/// <summary>
	/// Reachable by key through GetItemAttchks and GetObj; it is not in intListKeyIndex, so
	/// GetIntList never returns it.
	/// </summary>
	public List<cfg_item_attchk> attchk;
	public int sellable;
	public int broadcast;
	public int sex;
	public int star;
	public int modelid;
	public int needModel;
	public int limit_max;
	public int limit_min;
	public int limit_max_price;
	public int limit_price;
	/// <summary>
	/// No typed getter returns this list; only GetObj and GetAllMemberObjs hand it out, and both
	/// return the list itself.
	/// </summary>
	public List<cfg_item_resolve> resolve;
	public int job;
	public int suipian;
	public int trans;
	public int bind;
	public int gold;
	public int live;
	/// <summary>
	/// The only int-list member, so it is the only field GetIntList can return.
	/// </summary>
	public List<int> source;
	public int crtclan;
	public int cclanl;
	public int clan_yba;
	public int btncomp;
	public int composetype;
	public int item_type;
	public int addmatesweetpt;
	public int ignoremate;
	public int addsweetpt;
	public int sweeteff;
	public int dropable;
	public int count;
	public int shield_pt;
	public int expend;
	public int iron_shield_pt;
	public int bndyb;
	public int marrylvl;
	public int lv;
	public int rnkv;
	public int flvl_exp_double;
	public string name;
	public int tp;
	/// <summary>
	/// The constructor hotfix, when set, runs before the defaults are assigned. The assignments
	/// below therefore overwrite any field values it sets on this instance.
	/// </summary>
	public cfg_item_item()
	{
		if (cfg_item_item._c__Hotfix0_ctor != null)
		{
			cfg_item_item._c__Hotfix0_ctor(this);
		}
		// Every int field gets the same starting value of -22222. A reader cannot tell that value
		// apart from a row that stores -22222.
		this.type = -22222;
		this.mul = -22222;
		this.id = -22222;
		this.itemname = string.Empty;
		this.sellprice = -22222;
		this.wlog = -22222;
		this.spritename = string.Empty;
		this.yb = -22222;
		this.cate = -22222;
		this.atlas = -22222;
		this.desc = string.Empty;
		this.qual = -22222;
		// List members start as empty lists rather than null. GetObj, GetIntList and
		// GetItemAttchks can therefore return a list object for a freshly built row.
		this.attchk = new List<cfg_item_attchk>();
		this.sellable = -22222;
		this.broadcast = -22222;
		this.sex = -22222;
		this.star = -22222;
		this.modelid = -22222;
		this.needModel = -22222;
		this.limit_max = -22222;
		this.limit_min = -22222;
		this.limit_max_price = -22222;
		this.limit_price = -22222;
		this.resolve = new List<cfg_item_resolve>();
		this.job = -22222;
		this.suipian = -22222;
		this.trans = -22222;
		this.bind = -22222;
		this.gold = -22222;
		this.live = -22222;
		this.source = new List<int>();
		this.crtclan = -22222;
		this.cclanl = -22222;
		this.clan_yba = -22222;
		this.btncomp = -22222;
		this.composetype = -22222;
		this.item_type = -22222;
		this.addmatesweetpt = -22222;
		this.ignoremate = -22222;
		this.addsweetpt = -22222;
		this.sweeteff = -22222;
		this.dropable = -22222;
		this.count = -22222;
		this.shield_pt = -22222;
		this.expend = -22222;
		this.iron_shield_pt = -22222;
		this.bndyb = -22222;
		this.marrylvl = -22222;
		this.lv = -22222;
		this.rnkv = -22222;
		this.flvl_exp_double = -22222;
		this.name = string.Empty;
		this.tp = -22222;
	}
	/// <summary>
	/// Returns 0 in three cases: a stored 0, a key ContainsKey rejects, or a key that is not an int
	/// field. For example, GetInt("itemname") finds no entry in intKeyIndex and falls through to
	/// the final return 0, even when ContainsKey accepts "itemname".
	/// </summary>
	public override int GetInt(string key)
	{
		if (cfg_item_item.__Hotfix0_GetInt != null)
		{
			return cfg_item_item.__Hotfix0_GetInt(this, key);
		}
		// Presence gate: any key whose field ContainsKey rejects yields 0 before the index is
		// consulted.
		if (!this.ContainsKey(key))
		{
			return 0;
		}
		// A null key reaches this test only when a ContainsKey hotfix accepted null. Without one,
		// ContainsKey(null) is false and the gate above has already returned 0.
		if (key != null)
		{
			// Built once on the first call and shared by all instances through the static field.
			// It holds only the 46 int fields, numbered 0 to 45 in declaration order. These
			// numbers differ from memberKeyIndex: "sellprice" is 3 here but 4 there.
			if (cfg_item_item.intKeyIndex == null)
			{
				Dictionary<string, int> dictionary = new Dictionary<string, int>(46);
				dictionary.Add("type", 0);
				dictionary.Add("mul", 1);
				dictionary.Add("id", 2);
				dictionary.Add("sellprice", 3);
				dictionary.Add("wlog", 4);
				dictionary.Add("yb", 5);
				dictionary.Add("cate", 6);
				dictionary.Add("atlas", 7);
				dictionary.Add("qual", 8);
				dictionary.Add("sellable", 9);
				dictionary.Add("broadcast", 10);
				dictionary.Add("sex", 11);
				dictionary.Add("star", 12);
				dictionary.Add("modelid", 13);
				dictionary.Add("needModel", 14);
				dictionary.Add("limit_max", 15);
				dictionary.Add("limit_min", 16);
				dictionary.Add("limit_max_price", 17);
				dictionary.Add("limit_price", 18);
				dictionary.Add("job", 19);
				dictionary.Add("suipian", 20);
				dictionary.Add("trans", 21);
				dictionary.Add("bind", 22);
				dictionary.Add("gold", 23);
				dictionary.Add("live", 24);
				dictionary.Add("crtclan", 25);
				dictionary.Add("cclanl", 26);
				dictionary.Add("clan_yba", 27);
				dictionary.Add("btncomp", 28);
				dictionary.Add("composetype", 29);
				dictionary.Add("item_type", 30);
				dictionary.Add("addmatesweetpt", 31);
				dictionary.Add("ignoremate", 32);
				dictionary.Add("addsweetpt", 33);
				dictionary.Add("sweeteff", 34);
				dictionary.Add("dropable", 35);
				dictionary.Add("count", 36);
				dictionary.Add("shield_pt", 37);
				dictionary.Add("expend", 38);
				dictionary.Add("iron_shield_pt", 39);
				dictionary.Add("bndyb", 40);
				dictionary.Add("marrylvl", 41);
				dictionary.Add("lv", 42);
				dictionary.Add("rnkv", 43);
				dictionary.Add("flvl_exp_double", 44);
				dictionary.Add("tp", 45);
				cfg_item_item.intKeyIndex = dictionary;
			}
			int keyIndex;
			// The switch has a case for every number this dictionary can produce. So the final
			// return 0 is reached only for names missing from intKeyIndex.
			if (cfg_item_item.intKeyIndex.TryGetValue(key, out keyIndex))
			{
				switch (keyIndex)
				{
				case 0:
					return this.type;
				case 1:
					return this.mul;
				case 2:
					return this.id;
				case 3:
					return this.sellprice;
				case 4:
					return this.wlog;
				case 5:
					return this.yb;
				case 6:
					return this.cate;
				case 7:
					return this.atlas;
				case 8:
					return this.qual;
				case 9:
					return this.sellable;
				case 10:
					return this.broadcast;
				case 11:
					return this.sex;
				case 12:
					return this.star;
				case 13:
					return this.modelid;
				case 14:
					return this.needModel;
				case 15:
					return this.limit_max;
				case 16:
					return this.limit_min;
				case 17:
					return this.limit_max_price;
				case 18:
					return this.limit_price;
				case 19:
					return this.job;
				case 20:
					return this.suipian;
				case 21:
					return this.trans;
				case 22:
					return this.bind;
				case 23:
					return this.gold;
				case 24:
					return this.live;
				case 25:
					return this.crtclan;
				case 26:
					return this.cclanl;
				case 27:
					return this.clan_yba;
				case 28:
					return this.btncomp;
				case 29:
					return this.composetype;
				case 30:
					return this.item_type;
				case 31:
					return this.addmatesweetpt;
				case 32:
					return this.ignoremate;
				case 33:
					return this.addsweetpt;
				case 34:
					return this.sweeteff;
				case 35:
					return this.dropable;
				case 36:
					return this.count;
				case 37:
					return this.shield_pt;
				case 38:
					return this.expend;
				case 39:
					return this.iron_shield_pt;
				case 40:
					return this.bndyb;
				case 41:
					return this.marrylvl;
				case 42:
					return this.lv;
				case 43:
					return this.rnkv;
				case 44:
					return this.flvl_exp_double;
				case 45:
					return this.tp;
				}
			}
		}
		return 0;
	}
	/// <summary>
	/// Works the same way as GetInt over the four string fields. Absent, null and non-string keys
	/// all yield string.Empty, so an empty result does not tell them apart from a stored empty
	/// string.
	/// </summary>
	public override string GetStr(string key)
	{
		if (cfg_item_item.__Hotfix0_GetStr != null)
		{
			return cfg_item_item.__Hotfix0_GetStr(this, key);
		}
		// Checking presence first means a string field that ContainsKey rejects reads as
		// string.Empty, not as its stored value.
		if (!this.ContainsKey(key))
		{
			return string.Empty;
		}
		if (key != null)
		{
			if (cfg_item_item.strKeyIndex == null)
			{
				// The numbers 0 to 3 follow the declaration order of the string fields only. They
				// do not match the numbers used for the same names in memberKeyIndex or
				// objKeyIndex.
				Dictionary<string, int> dictionary = new Dictionary<string, int>(4);
				dictionary.Add("itemname", 0);
				dictionary.Add("spritename", 1);
				dictionary.Add("desc", 2);
				dictionary.Add("name", 3);
				cfg_item_item.strKeyIndex = dictionary;
			}
			int keyIndex;
			if (cfg_item_item.strKeyIndex.TryGetValue(key, out keyIndex))
			{
				switch (keyIndex)
				{
				case 0:
					return this.itemname;
				case 1:
					return this.spritename;
				case 2:
					return this.desc;
				case 3:
					return this.name;
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Returns the source list itself rather than a copy, so a caller that changes it changes this
	/// row. Returns null for absent, null or other keys, including the attchk and resolve lists.
	/// </summary>
	public override List<int> GetIntList(string key)
	{
		if (cfg_item_item.__Hotfix0_GetIntList != null)
		{
			return cfg_item_item.__Hotfix0_GetIntList(this, key);
		}
		if (!this.ContainsKey(key))
		{
			return null;
		}
		if (key != null)
		{
			// Single-entry index built on first use. Any name other than "source" misses the
			// lookup and returns null.
			if (cfg_item_item.intListKeyIndex == null)
			{
				Dictionary<string, int> dictionary = new Dictionary<string, int>(1);
				dictionary.Add("source", 0);
				cfg_item_item.intListKeyIndex = dictionary;
			}
			int keyIndex;
			// The keyIndex == 0 test is needed because this index holds a single key.
			if (cfg_item_item.intListKeyIndex.TryGetValue(key, out keyIndex) && keyIndex == 0)
			{
				return this.source;
			}
		}
		return null;
	}
	/// <summary>
	/// Presence is recomputed on every call from the field's current value through
	/// cfg_root_base.ContainsValue, so assigning a field can change the answer. A null key, or a
	/// name outside the 53 known members, gives false.
	/// </summary>
	public override bool ContainsKey(string key)
	{
		if (cfg_item_item.__Hotfix0_ContainsKey != null)
		{
			return cfg_item_item.__Hotfix0_ContainsKey(this, key);
		}
		if (key != null)
		{
			if (cfg_item_item.memberKeyIndex == null)
			{
				// Covers all 53 members: 46 ints, 4 strings and 3 lists, numbered 0 to 52 in
				// declaration order. objKeyIndex uses the same names and numbers, so the two
				// tables and their switches must stay aligned.
				Dictionary<string, int> dictionary = new Dictionary<string, int>(53);
				dictionary.Add("type", 0);
				dictionary.Add("mul", 1);
				dictionary.Add("id", 2);
				dictionary.Add("itemname", 3);
				dictionary.Add("sellprice", 4);
				dictionary.Add("wlog", 5);
				dictionary.Add("spritename", 6);
				dictionary.Add("yb", 7);
				dictionary.Add("cate", 8);
				dictionary.Add("atlas", 9);
				dictionary.Add("desc", 10);
				dictionary.Add("qual", 11);
				dictionary.Add("attchk", 12);
				dictionary.Add("sellable", 13);
				dictionary.Add("broadcast", 14);
				dictionary.Add("sex", 15);
				dictionary.Add("star", 16);
				dictionary.Add("modelid", 17);
				dictionary.Add("needModel", 18);
				dictionary.Add("limit_max", 19);
				dictionary.Add("limit_min", 20);
				dictionary.Add("limit_max_price", 21);
				dictionary.Add("limit_price", 22);
				dictionary.Add("resolve", 23);
				dictionary.Add("job", 24);
				dictionary.Add("suipian", 25);
				dictionary.Add("trans", 26);
				dictionary.Add("bind", 27);
				dictionary.Add("gold", 28);
				dictionary.Add("live", 29);
				dictionary.Add("source", 30);
				dictionary.Add("crtclan", 31);
				dictionary.Add("cclanl", 32);
				dictionary.Add("clan_yba", 33);
				dictionary.Add("btncomp", 34);
				dictionary.Add("composetype", 35);
				dictionary.Add("item_type", 36);
				dictionary.Add("addmatesweetpt", 37);
				dictionary.Add("ignoremate", 38);
				dictionary.Add("addsweetpt", 39);
				dictionary.Add("sweeteff", 40);
				dictionary.Add("dropable", 41);
				dictionary.Add("count", 42);
				dictionary.Add("shield_pt", 43);
				dictionary.Add("expend", 44);
				dictionary.Add("iron_shield_pt", 45);
				dictionary.Add("bndyb", 46);
				dictionary.Add("marrylvl", 47);
				dictionary.Add("lv", 48);
				dictionary.Add("rnkv", 49);
				dictionary.Add("flvl_exp_double", 50);
				dictionary.Add("name", 51);
				dictionary.Add("tp", 52);
				cfg_item_item.memberKeyIndex = dictionary;
			}
			int keyIndex;
			// A key that is not in the table, such as a misspelled name, skips the switch and ends
			// at return false.
			if (cfg_item_item.memberKeyIndex.TryGetValue(key, out keyIndex))
			{
				switch (keyIndex)
				{
				case 0:
					return cfg_root_base.ContainsValue(this.type);
				case 1:
					return cfg_root_base.ContainsValue(this.mul);
				case 2:
					return cfg_root_base.ContainsValue(this.id);
				case 3:
					return cfg_root_base.ContainsValue(this.itemname);
				case 4:
					return cfg_root_base.ContainsValue(this.sellprice);
				case 5:
					return cfg_root_base.ContainsValue(this.wlog);
				case 6:
					return cfg_root_base.ContainsValue(this.spritename);
				case 7:
					return cfg_root_base.ContainsValue(this.yb);
				case 8:
					return cfg_root_base.ContainsValue(this.cate);
				case 9:
					return cfg_root_base.ContainsValue(this.atlas);
				case 10:
					return cfg_root_base.ContainsValue(this.desc);
				case 11:
					return cfg_root_base.ContainsValue(this.qual);
				case 12:
					// List members are handed to ContainsValue as list objects, so their presence
					// follows whatever ContainsValue does with a list rather than an element count
					// checked here.
					return cfg_root_base.ContainsValue(this.attchk);
				case 13:
					return cfg_root_base.ContainsValue(this.sellable);
				case 14:
					return cfg_root_base.ContainsValue(this.broadcast);
				case 15:
					return cfg_root_base.ContainsValue(this.sex);
				case 16:
					return cfg_root_base.ContainsValue(this.star);
				case 17:
					return cfg_root_base.ContainsValue(this.modelid);
				case 18:
					return cfg_root_base.ContainsValue(this.needModel);
				case 19:
					return cfg_root_base.ContainsValue(this.limit_max);
				case 20:
					return cfg_root_base.ContainsValue(this.limit_min);
				case 21:
					return cfg_root_base.ContainsValue(this.limit_max_price);
				case 22:
					return cfg_root_base.ContainsValue(this.limit_price);
				case 23:
					return cfg_root_base.ContainsValue(this.resolve);
				case 24:
					return cfg_root_base.ContainsValue(this.job);
				case 25:
					return cfg_root_base.ContainsValue(this.suipian);
				case 26:
					return cfg_root_base.ContainsValue(this.trans);
				case 27:
					return cfg_root_base.ContainsValue(this.bind);
				case 28:
					return cfg_root_base.ContainsValue(this.gold);
				case 29:
					return cfg_root_base.ContainsValue(this.live);
				case 30:
					return cfg_root_base.ContainsValue(this.source);
				case 31:
					return cfg_root_base.ContainsValue(this.crtclan);
				case 32:
					return cfg_root_base.ContainsValue(this.cclanl);
				case 33:
					return cfg_root_base.ContainsValue(this.clan_yba);
				case 34:
					return cfg_root_base.ContainsValue(this.btncomp);
				case 35:
					return cfg_root_base.ContainsValue(this.composetype);
				case 36:
					return cfg_root_base.ContainsValue(this.item_type);
				case 37:
					return cfg_root_base.ContainsValue(this.addmatesweetpt);
				case 38:
					return cfg_root_base.ContainsValue(this.ignoremate);
				case 39:
					return cfg_root_base.ContainsValue(this.addsweetpt);
				case 40:
					return cfg_root_base.ContainsValue(this.sweeteff);
				case 41:
					return cfg_root_base.ContainsValue(this.dropable);
				case 42:
					return cfg_root_base.ContainsValue(this.count);
				case 43:
					return cfg_root_base.ContainsValue(this.shield_pt);
				case 44:
					return cfg_root_base.ContainsValue(this.expend);
				case 45:
					return cfg_root_base.ContainsValue(this.iron_shield_pt);
				case 46:
					return cfg_root_base.ContainsValue(this.bndyb);
				case 47:
					return cfg_root_base.ContainsValue(this.marrylvl);
				case 48:
					return cfg_root_base.ContainsValue(this.lv);
				case 49:
					return cfg_root_base.ContainsValue(this.rnkv);
				case 50:
					return cfg_root_base.ContainsValue(this.flvl_exp_double);
				case 51:
					return cfg_root_base.ContainsValue(this.name);
				case 52:
					return cfg_root_base.ContainsValue(this.tp);
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Returns any member as an object. Int fields are boxed, with a new box on each call; strings
	/// and lists come back as the same references the fields hold. null means the key is absent,
	/// null or unknown; a null string field would also read as null.
	/// </summary>
	public override object GetObj(string key)
	{
		if (cfg_item_item.__Hotfix0_GetObj != null)
		{
			return cfg_item_item.__Hotfix0_GetObj(this, key);
		}
		// Uses the same presence gate as the typed getters, so GetObj agrees with ContainsKey
		// about which keys yield a value.
		if (!this.ContainsKey(key))
		{
			return null;
		}
		if (key != null)
		{
			if (cfg_item_item.objKeyIndex == null)
			{
				// Same names and numbers as memberKeyIndex, kept in a separate static table built
				// on the first GetObj call. The switch below depends on this numbering: case 3
				// must stay itemname and case 12 must stay attchk.
				Dictionary<string, int> dictionary = new Dictionary<string, int>(53);
				dictionary.Add("type", 0);
				dictionary.Add("mul", 1);
				dictionary.Add("id", 2);
				dictionary.Add("itemname", 3);
				dictionary.Add("sellprice", 4);
				dictionary.Add("wlog", 5);
				dictionary.Add("spritename", 6);
				dictionary.Add("yb", 7);
				dictionary.Add("cate", 8);
				dictionary.Add("atlas", 9);
				dictionary.Add("desc", 10);
				dictionary.Add("qual", 11);
				dictionary.Add("attchk", 12);
				dictionary.Add("sellable", 13);
				dictionary.Add("broadcast", 14);
				dictionary.Add("sex", 15);
				dictionary.Add("star", 16);
				dictionary.Add("modelid", 17);
				dictionary.Add("needModel", 18);
				dictionary.Add("limit_max", 19);
				dictionary.Add("limit_min", 20);
				dictionary.Add("limit_max_price", 21);
				dictionary.Add("limit_price", 22);
				dictionary.Add("resolve", 23);
				dictionary.Add("job", 24);
				dictionary.Add("suipian", 25);
				dictionary.Add("trans", 26);
				dictionary.Add("bind", 27);
				dictionary.Add("gold", 28);
				dictionary.Add("live", 29);
				dictionary.Add("source", 30);
				dictionary.Add("crtclan", 31);
				dictionary.Add("cclanl", 32);
				dictionary.Add("clan_yba", 33);
				dictionary.Add("btncomp", 34);
				dictionary.Add("composetype", 35);
				dictionary.Add("item_type", 36);
				dictionary.Add("addmatesweetpt", 37);
				dictionary.Add("ignoremate", 38);
				dictionary.Add("addsweetpt", 39);
				dictionary.Add("sweeteff", 40);
				dictionary.Add("dropable", 41);
				dictionary.Add("count", 42);
				dictionary.Add("shield_pt", 43);
				dictionary.Add("expend", 44);
				dictionary.Add("iron_shield_pt", 45);
				dictionary.Add("bndyb", 46);
				dictionary.Add("marrylvl", 47);
				dictionary.Add("lv", 48);
				dictionary.Add("rnkv", 49);
				dictionary.Add("flvl_exp_double", 50);
				dictionary.Add("name", 51);
				dictionary.Add("tp", 52);
				cfg_item_item.objKeyIndex = dictionary;
			}
			int keyIndex;
			// For example, "attchk" maps to 12, so the switch returns the attchk list. "foo"
			// misses the table and the method returns null.
			if (cfg_item_item.objKeyIndex.TryGetValue(key, out keyIndex))
			{
				switch (keyIndex)
				{
				case 0:
					return this.type;
				case 1:
					return this.mul;
				case 2:
					return this.id;
				case 3:
					return this.itemname;
				case 4:
					return this.sellprice;
				case 5:
					return this.wlog;
				case 6:
					return this.spritename;
				case 7:
					return this.yb;
				case 8:
					return this.cate;
				case 9:
					return this.atlas;
				case 10:
					return this.desc;
				case 11:
					return this.qual;
				case 12:
					return this.attchk;
				case 13:
					return this.sellable;
				case 14:
					return this.broadcast;
				case 15:
					return this.sex;
				case 16:
					return this.star;
				case 17:
					return this.modelid;
				case 18:
					return this.needModel;
				case 19:
					return this.limit_max;
				case 20:
					return this.limit_min;
				case 21:
					return this.limit_max_price;
				case 22:
					return this.limit_price;
				case 23:
					return this.resolve;
				case 24:
					return this.job;
				case 25:
					return this.suipian;
				case 26:
					return this.trans;
				case 27:
					return this.bind;
				case 28:
					return this.gold;
				case 29:
					return this.live;
				case 30:
					return this.source;
				case 31:
					return this.crtclan;
				case 32:
					return this.cclanl;
				case 33:
					return this.clan_yba;
				case 34:
					return this.btncomp;
				case 35:
					return this.composetype;
				case 36:
					return this.item_type;
				case 37:
					return this.addmatesweetpt;
				case 38:
					return this.ignoremate;
				case 39:
					return this.addsweetpt;
				case 40:
					return this.sweeteff;
				case 41:
					return this.dropable;
				case 42:
					return this.count;
				case 43:
					return this.shield_pt;
				case 44:
					return this.expend;
				case 45:
					return this.iron_shield_pt;
				case 46:
					return this.bndyb;
				case 47:
					return this.marrylvl;
				case 48:
					return this.lv;
				case 49:
					return this.rnkv;
				case 50:
					return this.flvl_exp_double;
				case 51:
					return this.name;
				case 52:
					return this.tp;
				}
			}
		}
		return null;
	}
	/// <summary>
	/// Checks every member in declaration order and keeps the names ContainsKey accepts.
	/// GetAllMemberObjs applies the same checks in the same order. So, with no hotfix and no field
	/// changed between the two calls, names[i] labels values[i]. If only type and itemname are
	/// present, names is ["type","itemname"] and values holds those two fields' values.
	/// </summary>
	public override List<string> GetAllMemberNames()
	{
		if (cfg_item_item.__Hotfix0_GetAllMemberNames != null)
		{
			return cfg_item_item.__Hotfix0_GetAllMemberNames(this);
		}
		// A new list on each call, so callers may change it without affecting later calls. It is
		// empty when ContainsKey accepts no member.
		List<string> names = new List<string>();
		// Each ContainsKey call goes through its hotfix when one is set, so a ContainsKey hotfix
		// also controls which names are listed here.
		if (this.ContainsKey("type"))
		{
			names.Add("type");
		}
		if (this.ContainsKey("mul"))
		{
			names.Add("mul");
		}
		if (this.ContainsKey("id"))
		{
			names.Add("id");
		}
		if (this.ContainsKey("itemname"))
		{
			names.Add("itemname");
		}
		if (this.ContainsKey("sellprice"))
		{
			names.Add("sellprice");
		}
		if (this.ContainsKey("wlog"))
		{
			names.Add("wlog");
		}
		if (this.ContainsKey("spritename"))
		{
			names.Add("spritename");
		}
		if (this.ContainsKey("yb"))
		{
			names.Add("yb");
		}
		if (this.ContainsKey("cate"))
		{
			names.Add("cate");
		}
		if (this.ContainsKey("atlas"))
		{
			names.Add("atlas");
		}
		if (this.ContainsKey("desc"))
		{
			names.Add("desc");
		}
		if (this.ContainsKey("qual"))
		{
			names.Add("qual");
		}
		if (this.ContainsKey("attchk"))
		{
			names.Add("attchk");
		}
		if (this.ContainsKey("sellable"))
		{
			names.Add("sellable");
		}
		if (this.ContainsKey("broadcast"))
		{
			names.Add("broadcast");
		}
		if (this.ContainsKey("sex"))
		{
			names.Add("sex");
		}
		if (this.ContainsKey("star"))
		{
			names.Add("star");
		}
		if (this.ContainsKey("modelid"))
		{
			names.Add("modelid");
		}
		if (this.ContainsKey("needModel"))
		{
			names.Add("needModel");
		}
		if (this.ContainsKey("limit_max"))
		{
			names.Add("limit_max");
		}
		if (this.ContainsKey("limit_min"))
		{
			names.Add("limit_min");
		}
		if (this.ContainsKey("limit_max_price"))
		{
			names.Add("limit_max_price");
		}
		if (this.ContainsKey("limit_price"))
		{
			names.Add("limit_price");
		}
		if (this.ContainsKey("resolve"))
		{
			names.Add("resolve");
		}
		if (this.ContainsKey("job"))
		{
			names.Add("job");
		}
		if (this.ContainsKey("suipian"))
		{
			names.Add("suipian");
		}
		if (this.ContainsKey("trans"))
		{
			names.Add("trans");
		}
		if (this.ContainsKey("bind"))
		{
			names.Add("bind");
		}
		if (this.ContainsKey("gold"))
		{
			names.Add("gold");
		}
		if (this.ContainsKey("live"))
		{
			names.Add("live");
		}
		if (this.ContainsKey("source"))
		{
			names.Add("source");
		}
		if (this.ContainsKey("crtclan"))
		{
			names.Add("crtclan");
		}
		if (this.ContainsKey("cclanl"))
		{
			names.Add("cclanl");
		}
		if (this.ContainsKey("clan_yba"))
		{
			names.Add("clan_yba");
		}
		if (this.ContainsKey("btncomp"))
		{
			names.Add("btncomp");
		}
		if (this.ContainsKey("composetype"))
		{
			names.Add("composetype");
		}
		if (this.ContainsKey("item_type"))
		{
			names.Add("item_type");
		}
		if (this.ContainsKey("addmatesweetpt"))
		{
			names.Add("addmatesweetpt");
		}
		if (this.ContainsKey("ignoremate"))
		{
			names.Add("ignoremate");
		}
		if (this.ContainsKey("addsweetpt"))
		{
			names.Add("addsweetpt");
		}
		if (this.ContainsKey("sweeteff"))
		{
			names.Add("sweeteff");
		}
		if (this.ContainsKey("dropable"))
		{
			names.Add("dropable");
		}
		if (this.ContainsKey("count"))
		{
			names.Add("count");
		}
		if (this.ContainsKey("shield_pt"))
		{
			names.Add("shield_pt");
		}
		if (this.ContainsKey("expend"))
		{
			names.Add("expend");
		}
		if (this.ContainsKey("iron_shield_pt"))
		{
			names.Add("iron_shield_pt");
		}
		if (this.ContainsKey("bndyb"))
		{
			names.Add("bndyb");
		}
		if (this.ContainsKey("marrylvl"))
		{
			names.Add("marrylvl");
		}
		if (this.ContainsKey("lv"))
		{
			names.Add("lv");
		}
		if (this.ContainsKey("rnkv"))
		{
			names.Add("rnkv");
		}
		if (this.ContainsKey("flvl_exp_double"))
		{
			names.Add("flvl_exp_double");
		}
		if (this.ContainsKey("name"))
		{
			names.Add("name");
		}
		if (this.ContainsKey("tp"))
		{
			// The last member. If a field is added, it must also be added to GetAllMemberObjs at
			// the same position to keep the pairing by index.
			names.Add("tp");
		}
		return names;
	}
	/// <summary>
	/// Produces the values matching GetAllMemberNames, in the same declaration order and with the
	/// same ContainsKey filter. Int values are boxed; strings and lists are the field references
	/// themselves.
	/// </summary>
	public override List<object> GetAllMemberObjs()
	{
		if (cfg_item_item.__Hotfix0_GetAllMemberObjs != null)
		{
			return cfg_item_item.__Hotfix0_GetAllMemberObjs(this);
		}
		// A new list on each call. Its length equals the number of members ContainsKey accepted
		// during this call.
		List<object> values = new List<object>();
		if (this.ContainsKey("type"))
		{
			values.Add(this.type);
		}
		if (this.ContainsKey("mul"))
		{
			values.Add(this.mul);
		}
		if (this.ContainsKey("id"))
		{
			values.Add(this.id);
		}
		if (this.ContainsKey("itemname"))
		{
			values.Add(this.itemname);
		}
		if (this.ContainsKey("sellprice"))
		{
			values.Add(this.sellprice);
		}
		if (this.ContainsKey("wlog"))
		{
			values.Add(this.wlog);
		}
		if (this.ContainsKey("spritename"))
		{
			values.Add(this.spritename);
		}
		if (this.ContainsKey("yb"))
		{
			values.Add(this.yb);
		}
		if (this.ContainsKey("cate"))
		{
			values.Add(this.cate);
		}
		if (this.ContainsKey("atlas"))
		{
			values.Add(this.atlas);
		}
		if (this.ContainsKey("desc"))
		{
			values.Add(this.desc);
		}
		if (this.ContainsKey("qual"))
		{
			values.Add(this.qual);
		}
		if (this.ContainsKey("attchk"))
		{
			values.Add(this.attchk);
		}
		if (this.ContainsKey("sellable"))
		{
			values.Add(this.sellable);
		}
		if (this.ContainsKey("broadcast"))
		{
			values.Add(this.broadcast);
		}
		if (this.ContainsKey("sex"))
		{
			values.Add(this.sex);
		}
		if (this.ContainsKey("star"))
		{
			values.Add(this.star);
		}
		if (this.ContainsKey("modelid"))
		{
			values.Add(this.modelid);
		}
		if (this.ContainsKey("needModel"))
		{
			values.Add(this.needModel);
		}
		if (this.ContainsKey("limit_max"))
		{
			values.Add(this.limit_max);
		}
		if (this.ContainsKey("limit_min"))
		{
			values.Add(this.limit_min);
		}
		if (this.ContainsKey("limit_max_price"))
		{
			values.Add(this.limit_max_price);
		}
		if (this.ContainsKey("limit_price"))
		{
			values.Add(this.limit_price);
		}
		// resolve has no typed getter, so this list and GetObj are the only places it is exposed.
		if (this.ContainsKey("resolve"))
		{
			values.Add(this.resolve);
		}
		if (this.ContainsKey("job"))
		{
			values.Add(this.job);
		}
		if (this.ContainsKey("suipian"))
		{
			values.Add(this.suipian);
		}
		if (this.ContainsKey("trans"))
		{
			values.Add(this.trans);
		}
		if (this.ContainsKey("bind"))
		{
			values.Add(this.bind);
		}
		if (this.ContainsKey("gold"))
		{
			values.Add(this.gold);
		}
		if (this.ContainsKey("live"))
		{
			values.Add(this.live);
		}
		if (this.ContainsKey("source"))
		{
			values.Add(this.source);
		}
		if (this.ContainsKey("crtclan"))
		{
			values.Add(this.crtclan);
		}
		if (this.ContainsKey("cclanl"))
		{
			values.Add(this.cclanl);
		}
		if (this.ContainsKey("clan_yba"))
		{
			values.Add(this.clan_yba);
		}
		if (this.ContainsKey("btncomp"))
		{
			values.Add(this.btncomp);
		}
		if (this.ContainsKey("composetype"))
		{
			values.Add(this.composetype);
		}
		if (this.ContainsKey("item_type"))
		{
			values.Add(this.item_type);
		}
		if (this.ContainsKey("addmatesweetpt"))
		{
			values.Add(this.addmatesweetpt);
		}
		if (this.ContainsKey("ignoremate"))
		{
			values.Add(this.ignoremate);
		}
		if (this.ContainsKey("addsweetpt"))
		{
			values.Add(this.addsweetpt);
		}
		if (this.ContainsKey("sweeteff"))
		{
			values.Add(this.sweeteff);
		}
		if (this.ContainsKey("dropable"))
		{
			values.Add(this.dropable);
		}
		if (this.ContainsKey("count"))
		{
			values.Add(this.count);
		}
		if (this.ContainsKey("shield_pt"))
		{
			values.Add(this.shield_pt);
		}
		if (this.ContainsKey("expend"))
		{
			values.Add(this.expend);
		}
		if (this.ContainsKey("iron_shield_pt"))
		{
			values.Add(this.iron_shield_pt);
		}
		if (this.ContainsKey("bndyb"))
		{
			values.Add(this.bndyb);
		}
		if (this.ContainsKey("marrylvl"))
		{
			values.Add(this.marrylvl);
		}
		if (this.ContainsKey("lv"))
		{
			values.Add(this.lv);
		}
		if (this.ContainsKey("rnkv"))
		{
			values.Add(this.rnkv);
		}
		if (this.ContainsKey("flvl_exp_double"))
		{
			values.Add(this.flvl_exp_double);
		}
		if (this.ContainsKey("name"))
		{
			values.Add(this.name);
		}
		if (this.ContainsKey("tp"))
		{
			values.Add(this.tp);
		}
		// The order of Add calls here must match the order in GetAllMemberNames, or callers that
		// zip the two lists will pair names with the wrong values.
		return values;
	}
	/// <summary>
	/// Without a hotfix, every key, including null, yields null. None of this row's fields is
	/// mapped to a cfg_att_base.
	/// </summary>
	public override cfg_att_base GetAtt(string key)
	{
		if (cfg_item_item.__Hotfix0_GetAtt != null)
		{
			return cfg_item_item.__Hotfix0_GetAtt(this, key);
		}
		return null;
	}
	/// <summary>
	/// Unlike the other getters, this one does not consult ContainsKey. "attchk" returns the list
	/// whatever ContainsKey would say, and any other key or null gives null. The list is returned
	/// by reference, so changes made through it affect this row.
	/// </summary>
	public override List<cfg_item_attchk> GetItemAttchks(string key)
	{
		if (cfg_item_item.__Hotfix0_GetItemAttchks != null)
		{
			return cfg_item_item.__Hotfix0_GetItemAttchks(this, key);
		}
		if (key != null)
		{
			if (cfg_item_item.attchkKeyIndex == null)
			{
				// Single-entry index built on first use. Only the exact, case-sensitive name
				// "attchk" matches.
				Dictionary<string, int> dictionary = new Dictionary<string, int>(1);
				dictionary.Add("attchk", 0);
				cfg_item_item.attchkKeyIndex = dictionary;
			}
			int keyIndex;
			if (cfg_item_item.attchkKeyIndex.TryGetValue(key, out keyIndex) && keyIndex == 0)
			{
				return this.attchk;
			}
		}
		return null;
	}
	/// <summary>
	/// Lookup tables shared by all instances, each filled on the first call of the method that owns
	/// it. A null value only means that method has not run yet. Each maps names to the case numbers
	/// of one method's switch.
	/// </summary>
	private static Dictionary<string, int> intKeyIndex;
	private static Dictionary<string, int> strKeyIndex;
	private static Dictionary<string, int> intListKeyIndex;
	/// <summary>
	/// Used only by ContainsKey, and therefore indirectly by every getter that gates on presence
	/// and by both GetAllMember methods.
	/// </summary>
	private static Dictionary<string, int> memberKeyIndex;
	private static Dictionary<string, int> objKeyIndex;
	private static Dictionary<string, int> attchkKeyIndex;
	/// <summary>
	/// XLua hotfix hooks. Each stays null unless assigned, and while it is non-null it replaces the
	/// body of the matching method entirely, receiving this instance and the key where the method
	/// takes one. The constructor hook is the exception: the default assignments still run after
	/// it.
	/// </summary>
	private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	private static __Gen_Hotfix_Delegate142 __Hotfix0_GetInt;
	private static __Gen_Hotfix_Delegate71 __Hotfix0_GetStr;
	private static __Gen_Hotfix_Delegate164 __Hotfix0_GetIntList;
	/// <summary>
	/// Setting this hook changes presence for every gated getter and both enumeration methods,
	/// because they all call ContainsKey rather than reading memberKeyIndex directly.
	/// </summary>
	private static __Gen_Hotfix_Delegate24 __Hotfix0_ContainsKey;
	private static __Gen_Hotfix_Delegate476 __Hotfix0_GetObj;
	private static __Gen_Hotfix_Delegate498 __Hotfix0_GetAllMemberNames;
	private static __Gen_Hotfix_Delegate499 __Hotfix0_GetAllMemberObjs;
	private static __Gen_Hotfix_Delegate500 __Hotfix0_GetAtt;
	private static __Gen_Hotfix_Delegate501 __Hotfix0_GetItemAttchks;
}
