using System;
using System.Collections.Generic;
using XLua;

/// <summary>
/// Holds time-check settings: nine int fields, four cfg_datetime values and the int list wd. A
/// field counts as set only when cfg_root_base.IsNullValue rejects it, the cfg_datetime reports
/// non_empty, or the list has items. Each int starts at -22222 and each object starts freshly
/// allocated.
/// </summary>
[Serializable]
public class cfg_tmchk {

	public int wte;
	public int wtb;
	public cfg_datetime dtb;
	public cfg_datetime dte;
	public cfg_datetime tb;
	public cfg_datetime te;
	public List<int> wd;
	public int cltm;
	public int optm;
	public int cb_optm;
	public int cb_cltm;

	/// <summary>
	/// When XLua assigns this static delegate, the constructor calls it first and then still runs
	/// the body below, so the default assignments overwrite any field it set. Every other
	/// __Hotfix0_ delegate in these classes replaces its method entirely by returning its result.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_tmchk()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		this.wte = -22222;
		this.wtb = -22222;
		this.dtb = new cfg_datetime();
		this.dte = new cfg_datetime();
		this.tb = new cfg_datetime();
		this.te = new cfg_datetime();
		this.wd = new List<int>();
		this.cltm = -22222;
		this.optm = -22222;
		this.cb_optm = -22222;
		this.cb_cltm = -22222;
	}
	private static XLua.__Gen_Hotfix_Delegate508 __Hotfix0_clone;
	/// <summary>
	/// The ints are copied by value and wd's elements go into the new instance's own list. The four
	/// cfg_datetime fields are assigned by reference, so the clone and the original share those
	/// objects and a change through one is seen through the other. The cfg_datetime objects the
	/// constructor allocated for tmp are discarded.
	/// </summary>
	public cfg_tmchk clone()
	{
		if (__Hotfix0_clone != null)
		{
			return __Hotfix0_clone(this);
		}
		cfg_tmchk tmp = new cfg_tmchk();
		tmp.wte = this.wte;
		tmp.wtb = this.wtb;
		tmp.dtb = this.dtb;
		tmp.dte = this.dte;
		tmp.tb = this.tb;
		tmp.te = this.te;
		tmp.wd.AddRange(this.wd);
		tmp.cltm = this.cltm;
		tmp.optm = this.optm;
		tmp.cb_optm = this.cb_optm;
		tmp.cb_cltm = this.cb_cltm;
		return tmp;
	}
	private static XLua.__Gen_Hotfix_Delegate24 __Hotfix0_ContainsKey;
	/// <summary>
	/// Reports whether a named field holds a value. Ints go through cfg_root_base.IsNullValue,
	/// cfg_datetime fields through their own non_empty, and wd counts once it has an element.
	/// Unknown or misspelt names return false rather than throwing, so a bad key looks the same as
	/// an unset field.
	/// </summary>
	public virtual bool ContainsKey(string key)
	{
		if (__Hotfix0_ContainsKey != null)
		{
			return __Hotfix0_ContainsKey(this, key);
		}
		if (key == "wte")
		{
			return !cfg_root_base.IsNullValue(this.wte);
		}
		else if (key == "wtb")
		{
			return !cfg_root_base.IsNullValue(this.wtb);
		}
		else if (key == "dtb")
		{
			return this.dtb.non_empty();
		}
		else if (key == "dte")
		{
			return this.dte.non_empty();
		}
		else if (key == "tb")
		{
			return this.tb.non_empty();
		}
		else if (key == "te")
		{
			return this.te.non_empty();
		}
		else if (key == "wd")
		{
			// An empty but non-null list counts as absent; the constructor never leaves wd null.
			return this.wd.Count > 0;
		}
		else if (key == "cltm")
		{
			return !cfg_root_base.IsNullValue(this.cltm);
		}
		else if (key == "optm")
		{
			return !cfg_root_base.IsNullValue(this.optm);
		}
		else if (key == "cb_optm")
		{
			return !cfg_root_base.IsNullValue(this.cb_optm);
		}
		else if (key == "cb_cltm")
		{
			return !cfg_root_base.IsNullValue(this.cb_cltm);
		}
		return false;
	}
	private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_empty;
	public bool empty()
	{
		if (__Hotfix0_empty != null)
		{
			return __Hotfix0_empty(this);
		}
		// Defined purely as the negation of non_empty, so a hotfix on non_empty also changes this
		// result.
		return (!this.non_empty());
	}
	private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_non_empty;
	public bool non_empty()
	{
		if (__Hotfix0_non_empty != null)
		{
			return __Hotfix0_non_empty(this);
		}
		// True as soon as any one field is present. A field added to the class needs a matching
		// key here and in ContainsKey, or both ignore it.
		return (this.ContainsKey("wte") || this.ContainsKey("wtb") || this.ContainsKey("dtb") || this.ContainsKey("dte") || this.ContainsKey("tb") || this.ContainsKey("te") || this.ContainsKey("wd") || this.ContainsKey("cltm") || this.ContainsKey("optm") || this.ContainsKey("cb_optm") || this.ContainsKey("cb_cltm"));
	}
}


/// <summary>
/// Base for attribute-check records: one string and eight ints with string-keyed access through
/// ContainsKey and GetInt. Subclasses add fields by overriding each virtual method, handling their
/// own keys first and falling back to base.
/// </summary>
[Serializable]
public class cfg_attchk_base {

	public string name;
	public int equal;
	public int min;
	public int max;
	public int and;
	public int have;
	public int chkok;
	public int levelequal;
	public int carrlvlequal;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_attchk_base()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		this.name = string.Empty;
		this.equal = -22222;
		this.min = -22222;
		this.max = -22222;
		this.and = -22222;
		this.have = -22222;
		this.chkok = -22222;
		this.levelequal = -22222;
		this.carrlvlequal = -22222;
	}
	private static XLua.__Gen_Hotfix_Delegate24 __Hotfix0_ContainsKey;
	/// <summary>
	/// Because this is virtual, the base non_empty and GetInt calls reach the subclass override, so
	/// subclass keys are honoured when those base methods run on a subclass instance.
	/// </summary>
	public virtual bool ContainsKey(string key)
	{
		if (__Hotfix0_ContainsKey != null)
		{
			return __Hotfix0_ContainsKey(this, key);
		}
		if (key == "name")
		{
			return !cfg_root_base.IsNullValue(this.name);
		}
		else if (key == "equal")
		{
			return !cfg_root_base.IsNullValue(this.equal);
		}
		else if (key == "min")
		{
			return !cfg_root_base.IsNullValue(this.min);
		}
		else if (key == "max")
		{
			return !cfg_root_base.IsNullValue(this.max);
		}
		else if (key == "and")
		{
			return !cfg_root_base.IsNullValue(this.and);
		}
		else if (key == "have")
		{
			return !cfg_root_base.IsNullValue(this.have);
		}
		else if (key == "chkok")
		{
			return !cfg_root_base.IsNullValue(this.chkok);
		}
		else if (key == "levelequal")
		{
			return !cfg_root_base.IsNullValue(this.levelequal);
		}
		else if (key == "carrlvlequal")
		{
			return !cfg_root_base.IsNullValue(this.carrlvlequal);
		}
		return false;
	}
	private static XLua.__Gen_Hotfix_Delegate142 __Hotfix0_GetInt;
	/// <summary>
	/// Returns 0 both for a key reported absent and for a present key that is not an int, such as
	/// "name". A stored 0 therefore cannot be told from a missing value without ContainsKey. For
	/// example, if ContainsKey("min") is false, GetInt("min") gives 0 whatever min holds.
	/// </summary>
	public virtual int GetInt(string key)
	{
		if (__Hotfix0_GetInt != null)
		{
			return __Hotfix0_GetInt(this, key);
		}
		if (!this.ContainsKey(key))
		{
			return 0;
		}
		if (key == "equal")
		{
			return this.equal;
		}
		else if (key == "min")
		{
			return this.min;
		}
		else if (key == "max")
		{
			return this.max;
		}
		else if (key == "and")
		{
			return this.and;
		}
		else if (key == "have")
		{
			return this.have;
		}
		else if (key == "chkok")
		{
			return this.chkok;
		}
		else if (key == "levelequal")
		{
			return this.levelequal;
		}
		else if (key == "carrlvlequal")
		{
			return this.carrlvlequal;
		}
		return 0;
	}
	private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_empty;
	public virtual bool empty()
	{
		if (__Hotfix0_empty != null)
		{
			return __Hotfix0_empty(this);
		}
		return (!this.non_empty());
	}
	private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_non_empty;
	public virtual bool non_empty()
	{
		if (__Hotfix0_non_empty != null)
		{
			return __Hotfix0_non_empty(this);
		}
		return (this.ContainsKey("name") || this.ContainsKey("equal") || this.ContainsKey("min") || this.ContainsKey("max") || this.ContainsKey("and") || this.ContainsKey("have") || this.ContainsKey("chkok") || this.ContainsKey("levelequal") || this.ContainsKey("carrlvlequal"));
	}
	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_SetData;
	/// <summary>
	/// Copies all nine fields from data. data must not be null, or the first read throws
	/// NullReferenceException.
	/// </summary>
	public virtual void SetData(cfg_attchk_base data)
	{
		if (__Hotfix0_SetData != null)
		{
			__Hotfix0_SetData(this, data);
			return;
		}
		this.name = data.name;
		this.equal = data.equal;
		this.min = data.min;
		this.max = data.max;
		this.and = data.and;
		this.have = data.have;
		this.chkok = data.chkok;
		this.levelequal = data.levelequal;
		this.carrlvlequal = data.carrlvlequal;
	}
}


/// <summary>
/// Adds optm to the base record. Every override handles "optm" first and defers to the base class
/// for all other keys.
/// </summary>
[Serializable]
public class cfg_attchk_base_ex : cfg_attchk_base {

	public int optm;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_attchk_base_ex()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		this.optm = -22222;
	}
	private static XLua.__Gen_Hotfix_Delegate24 __Hotfix0_ContainsKey;
	public override bool ContainsKey(string key)
	{
		if (__Hotfix0_ContainsKey != null)
		{
			return __Hotfix0_ContainsKey(this, key);
		}
		if (key == "optm")
		{
			return !cfg_root_base.IsNullValue(this.optm);
		}
		return base.ContainsKey(key);
	}
	private static XLua.__Gen_Hotfix_Delegate142 __Hotfix0_GetInt;
	public override int GetInt(string key)
	{
		if (__Hotfix0_GetInt != null)
		{
			return __Hotfix0_GetInt(this, key);
		}
		// The presence check runs here and again inside base.GetInt, both through this override. A
		// present base key passes both checks, and a missing one returns 0 at the first.
		if (!this.ContainsKey(key))
		{
			return 0;
		}
		if (key == "optm")
		{
			return this.optm;
		}
		return base.GetInt(key);
	}
	private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_empty;
	public override bool empty()
	{
		if (__Hotfix0_empty != null)
		{
			return __Hotfix0_empty(this);
		}
		return (!this.non_empty());
	}
	private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_non_empty;
	public override bool non_empty()
	{
		if (__Hotfix0_non_empty != null)
		{
			return __Hotfix0_non_empty(this);
		}
		// optm is tested before the base fields. The base non_empty then calls ContainsKey
		// virtually, re-entering this override for each base key before falling through.
		return this.ContainsKey("optm") || base.non_empty();
	}
	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_SetData;
	public override void SetData(cfg_attchk_base data)
	{
		if (__Hotfix0_SetData != null)
		{
			__Hotfix0_SetData(this, data);
			return;
		}
		// Only a cfg_attchk_base_ex source supplies optm. From a plain cfg_attchk_base or a
		// cfg_item_attchk, this instance keeps its current optm while the shared base fields are
		// still overwritten.
		cfg_attchk_base_ex tmp = data as cfg_attchk_base_ex;
		if (tmp != null)
		{
			this.optm = tmp.optm;
		}
		base.SetData(data);
	}
}


/// <summary>
/// Attribute check adding a string fun and an int val on top of the base fields, with the same
/// override-then-fallback pattern.
/// </summary>
[Serializable]
public class cfg_item_attchk : cfg_attchk_base {

	public string fun;
	public int val;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_attchk()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		this.fun = string.Empty;
		this.val = -22222;
	}
	private static XLua.__Gen_Hotfix_Delegate24 __Hotfix0_ContainsKey;
	public override bool ContainsKey(string key)
	{
		if (__Hotfix0_ContainsKey != null)
		{
			return __Hotfix0_ContainsKey(this, key);
		}
		if (key == "fun")
		{
			return !cfg_root_base.IsNullValue(this.fun);
		}
		else if (key == "val")
		{
			return !cfg_root_base.IsNullValue(this.val);
		}
		return base.ContainsKey(key);
	}
	private static XLua.__Gen_Hotfix_Delegate142 __Hotfix0_GetInt;
	public override int GetInt(string key)
	{
		if (__Hotfix0_GetInt != null)
		{
			return __Hotfix0_GetInt(this, key);
		}
		if (!this.ContainsKey(key))
		{
			return 0;
		}
		// Only val is returned here. fun is a string, so GetInt("fun") falls to the base method
		// and ends at 0 whether or not fun is set.
		if (key == "val")
		{
			return this.val;
		}
		return base.GetInt(key);
	}
	private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_empty;
	public override bool empty()
	{
		if (__Hotfix0_empty != null)
		{
			return __Hotfix0_empty(this);
		}
		return (!this.non_empty());
	}
	private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_non_empty;
	public override bool non_empty()
	{
		if (__Hotfix0_non_empty != null)
		{
			return __Hotfix0_non_empty(this);
		}
		return this.ContainsKey("fun") || this.ContainsKey("val") || base.non_empty();
	}
	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_SetData;
	public override void SetData(cfg_attchk_base data)
	{
		if (__Hotfix0_SetData != null)
		{
			__Hotfix0_SetData(this, data);
			return;
		}
		// Same partial copy as the ex variant: fun and val come only from another cfg_item_attchk,
		// and otherwise just the base fields change.
		cfg_item_attchk tmp = data as cfg_item_attchk;
		if (tmp != null)
		{
			this.fun = tmp.fun;
			this.val = tmp.val;
		}
		base.SetData(data);
	}
}


/// <summary>
/// A cfg_var_base whose accessors all report nothing: ContainsKey is false, GetInt gives 0 and
/// GetStr gives an empty string. The list, object, attribute and item-check getters return null, so
/// callers using the base type must handle null from GetIntList, GetObj, GetAtt and GetItemAttchks.
/// </summary>
public class cfg_empty_var : cfg_var_base {

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_empty_var()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
	}
	private static XLua.__Gen_Hotfix_Delegate142 __Hotfix0_GetInt;
	public override int GetInt(string key)
	{
		if (__Hotfix0_GetInt != null)
		{
			return __Hotfix0_GetInt(this, key);
		}
		return 0;
	}
	private static XLua.__Gen_Hotfix_Delegate71 __Hotfix0_GetStr;
	public override string GetStr(string key)
	{
		if (__Hotfix0_GetStr != null)
		{
			return __Hotfix0_GetStr(this, key);
		}
		return string.Empty;
	}
	private static XLua.__Gen_Hotfix_Delegate164 __Hotfix0_GetIntList;
	public override List<int> GetIntList(string key)
	{
		if (__Hotfix0_GetIntList != null)
		{
			return __Hotfix0_GetIntList(this, key);
		}
		return null;
	}
	private static XLua.__Gen_Hotfix_Delegate24 __Hotfix0_ContainsKey;
	public override bool ContainsKey(string key)
	{
		if (__Hotfix0_ContainsKey != null)
		{
			return __Hotfix0_ContainsKey(this, key);
		}
		return false;
	}
	private static XLua.__Gen_Hotfix_Delegate476 __Hotfix0_GetObj;
	public override object GetObj(string key)
	{
		if (__Hotfix0_GetObj != null)
		{
			return __Hotfix0_GetObj(this, key);
		}
		return null;
	}
	private static XLua.__Gen_Hotfix_Delegate498 __Hotfix0_GetAllMemberNames;
	public override List<string> GetAllMemberNames()
	{
		if (__Hotfix0_GetAllMemberNames != null)
		{
			return __Hotfix0_GetAllMemberNames(this);
		}
		// A new list on each call, so a caller adding to the result does not affect later calls.
		List<string> tmp = new List<string>();
		return tmp;
	}
	private static XLua.__Gen_Hotfix_Delegate499 __Hotfix0_GetAllMemberObjs;
	public override List<object> GetAllMemberObjs()
	{
		if (__Hotfix0_GetAllMemberObjs != null)
		{
			return __Hotfix0_GetAllMemberObjs(this);
		}
		List<object> tmp = new List<object>();
		return tmp;
	}
	private static XLua.__Gen_Hotfix_Delegate500 __Hotfix0_GetAtt;
	public override cfg_att_base GetAtt(string key)
	{
		if (__Hotfix0_GetAtt != null)
		{
			return __Hotfix0_GetAtt(this, key);
		}
		return null;
	}
	private static XLua.__Gen_Hotfix_Delegate501 __Hotfix0_GetItemAttchks;
	public override List<cfg_item_attchk> GetItemAttchks(string key)
	{
		if (__Hotfix0_GetItemAttchks != null)
		{
			return __Hotfix0_GetItemAttchks(this, key);
		}
		return null;
	}
}

/// <summary>
/// A SerializableDictionary from string to string, with nothing of its own beyond the constructor's
/// hotfix hook.
/// </summary>
[Serializable]
public class cfg_ss_dict : SerializableDictionary<string, string> {

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_ss_dict()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
	}
}


/// <summary>
/// Wraps a single string val, which starts empty rather than null.
/// </summary>
[Serializable]
public class cfg_ss_value {

	public string val;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_ss_value()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		this.val = string.Empty;
	}
}


/// <summary>
/// A SerializableDictionary from string to int, with nothing of its own beyond the constructor's
/// hotfix hook.
/// </summary>
[Serializable]
public class cfg_si_dict : SerializableDictionary<string, int> {

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_si_dict()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
	}
}


[Serializable]
public class cfg_si_value {

	public string key;
	public int val;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_si_value()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		// key starts empty while val is left at the int default 0, unlike the -22222 start used
		// for ints in the other classes.
		this.key = string.Empty;
	}
}


[Serializable]
public class cfg_public_root : cfg_root_base {

	public cfg_string_hash_mgr sh;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_public_root()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		// Each root owns a fresh cfg_string_hash_mgr from construction, so sh starts non-null.
		this.sh = new cfg_string_hash_mgr();
	}
}
