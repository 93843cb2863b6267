/*
 * Holds item configuration as serializable records made of public fields, arranged as a tree:
 * dictionary subclasses keyed by string or int hold group records, and group records hold lists of
 * small leaf records. Every class, including each dictionary subclass, has its own private static
 * delegate of type __Gen_Hotfix_Delegate0, and its parameterless constructor passes the new
 * instance to that delegate before assigning any field of its own. After that call, each
 * constructor creates its List and nested dictionary fields and sets its string fields to
 * string.Empty. A new record can therefore be filled by appending, with no null checks. Integer
 * fields are never touched by a constructor, so they stay zero until a loader or the hook writes
 * them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using XLua;
/// <summary>
/// Combines seven int settings with five lists of small records. The lists start empty, so a record
/// that was never filled shows Count 0 rather than null.
/// </summary>
[System.Serializable]
public class cfg_item_modatt
{
    /// <summary>
    /// Each entry carries an expmin/expmax pair. No code here checks that the two bounds are in
    /// order.
    /// </summary>
    public List<cfg_item_exp> exp;
    /// <summary>
    /// Its elements have no fields of their own, so this list carries information only through its
    /// Count.
    /// </summary>
    public List<cfg_item_prepo> prepo;
    public int pet_breeder_pt;
    public int offline_time;
    /// <summary>
    /// A list of min/max records, while cfg_item_systemyb declares a field with the same name as a
    /// single int.
    /// </summary>
    public List<cfg_item_skexp> skexp;
    public int nobpt;
    public List<cfg_item_systemyb> systemyb;
    public List<cfg_item_fhpt> fhpt;
    public int hexp;
    public int w_hexpt;
    public int magicbpt;
    public int chess_cnt;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	/// <summary>
	/// The hook runs first, while all five list fields are still null. Any list the hook assigns is
	/// replaced by the empty lists created below. Int fields the hook sets are kept, because the
	/// constructor body never writes them.
	/// </summary>
	public cfg_item_modatt() {
		// The static delegate is shared by every instance of this class. It is separate from the
		// field with the same name in each other class, so setting this hook leaves every other
		// constructor unchanged.
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		// The lists are created after the hook call. If these assignments moved above it, the hook
		// would see non-null lists and any lists it assigned would be kept.
		exp = new List<cfg_item_exp>();
		prepo = new List<cfg_item_prepo>();
		skexp = new List<cfg_item_skexp>();
		systemyb = new List<cfg_item_systemyb>();
		fhpt = new List<cfg_item_fhpt>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A leaf pair of bounds. If it is never filled, it reads as the range 0 to 0.
/// </summary>
[System.Serializable]
public class cfg_item_exp
{
    public int expmin;
    public int expmax;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	/// <summary>
	/// Has no reference fields, so after the optional hook call, both ints simply keep their
	/// values.
	/// </summary>
	public cfg_item_exp() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A single-int record with no list or string to set up.
/// </summary>
[System.Serializable]
public class cfg_item_itempkg
{
    public int dpid;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_itempkg() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Declares no data fields. Its constructor does nothing but call the optional hook.
/// </summary>
[System.Serializable]
public class cfg_item_prepo
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_prepo() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Three independent ints. Nothing relates or checks them when the record is built.
/// </summary>
[System.Serializable]
public class cfg_item_state
{
    public int tar_state;
    public int state_par;
    public int state_tm;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_state() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Three ints, all starting at zero.
/// </summary>
[System.Serializable]
public class cfg_item_buyvip
{
    public int tm;
    public int bcast;
    public int lvl;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_buyvip() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Same two-int min/max layout as cfg_item_fhpt, but a separate type, so a change to one does not
/// carry over to the other.
/// </summary>
[System.Serializable]
public class cfg_item_skexp
{
    public int min;
    public int max;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_skexp() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Declares ybmax before ybmin, the reverse of the min-first order used by other range records
/// here. Code that reads the fields by name is unaffected by this order.
/// </summary>
[System.Serializable]
public class cfg_item_systemyb
{
    public int ybmax;
    public int ybmin;
    public int hexp;
    public int w_hexpt;
    /// <summary>
    /// A plain int, unlike cfg_item_modatt.skexp, which is a list of cfg_item_skexp ranges.
    /// </summary>
    public int skexp;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_systemyb() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Leaf range record with the same shape as cfg_item_skexp.
/// </summary>
[System.Serializable]
public class cfg_item_fhpt
{
    public int min;
    public int max;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_fhpt() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A pair of ints with no lists or strings.
/// </summary>
[System.Serializable]
public class cfg_item_achive
{
    public int tm;
    public int id;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_achive() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Holds only a name. The constructor makes sure it is not null.
/// </summary>
[System.Serializable]
public class cfg_item_pkgs
{
    public string name;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_pkgs() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		// Assigned after the hook call, so a name the hook writes is overwritten here.
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Two ints, both left at zero by the constructor.
/// </summary>
[System.Serializable]
public class cfg_item_mod_pkg_spc
{
    public int maxi_add;
    public int pkg_tp;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_mod_pkg_spc() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Wraps one list of level records and has no id. cfg_item_eqp_grade_grp holds the same element
/// type but adds an id.
/// </summary>
[System.Serializable]
public class cfg_item_grade_recover
{
    public List<cfg_item_grade_lvl> grade_lvl;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_grade_recover() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		// Created after the hook, so callers always find a list here, though it may be empty.
		grade_lvl = new List<cfg_item_grade_lvl>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// One level entry: three lists plus four ints. Both cfg_item_grade_recover and
/// cfg_item_eqp_grade_grp hold lists of this type, so a field added here appears under both.
/// </summary>
[System.Serializable]
public class cfg_item_grade_lvl
{
    /// <summary>
    /// Elements are id/cnt pairs. cfg_item_cost.itm uses the same type.
    /// </summary>
    public List<cfg_item_itm> itm;
    public int lvl;
    public int gold;
    public int faillvl;
    public List<cfg_item_frgitm> frgitm;
    public int rate;
    public List<cfg_item_rate_yb> rate_yb;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_grade_lvl() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		// Qualifying with this. is equivalent to the unqualified assignments that follow. All
		// three lists are created after the hook call.
		this.itm = new List<cfg_item_itm>();
		frgitm = new List<cfg_item_frgitm>();
		rate_yb = new List<cfg_item_rate_yb>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// An id/cnt pair that appears in both cfg_item_grade_lvl.itm and cfg_item_cost.itm.
/// </summary>
[System.Serializable]
public class cfg_item_itm
{
    public int id;
    public int cnt;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_itm() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Same level list as cfg_item_grade_recover, plus an int id.
/// </summary>
[System.Serializable]
public class cfg_item_eqp_grade_grp
{
    public List<cfg_item_grade_lvl> grade_lvl;
    public int id;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_eqp_grade_grp() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		grade_lvl = new List<cfg_item_grade_lvl>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A pair of ints. The field itm is a single int here, not a list as in cfg_item_grade_lvl.
/// </summary>
[System.Serializable]
public class cfg_item_frgitm
{
    public int itm;
    public int cost_cnt;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_frgitm() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Three ints, all starting at zero.
/// </summary>
[System.Serializable]
public class cfg_item_rate_yb
{
    public int cost_yb;
    public int rate;
    public int id;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_rate_yb() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// The only dictionary here with string keys. The SerializableDictionary base constructor runs
/// before this body, so the hook receives a dictionary that has already been constructed.
/// </summary>
[System.Serializable]
public class cfg_item_forge_att_lvl_dict : SerializableDictionary<string,cfg_item_forge_att_lvl>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_forge_att_lvl_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Forms a two-level lookup. A string key in cfg_item_forge_att_lvl_dict gives this record, and an
/// int key into att_lvl gives a cfg_item_att_lvl, as in forgeDict[k].att_lvl[3].
/// </summary>
[System.Serializable]
public class cfg_item_forge_att_lvl
{
    public string name;
    public cfg_item_att_lvl_dict att_lvl;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_forge_att_lvl() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
		// The nested dictionary is created after the hook call, so att_lvl is never null once the
		// constructor returns.
		att_lvl = new cfg_item_att_lvl_dict();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Int-keyed values of cfg_item_forge_att_lvl.att_lvl.
/// </summary>
[System.Serializable]
public class cfg_item_att_lvl_dict : SerializableDictionary<int,cfg_item_att_lvl>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_att_lvl_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Seven ints for a single level, all starting at zero.
/// </summary>
[System.Serializable]
public class cfg_item_att_lvl
{
    public int add;
    public int lvl;
    public int gold;
    public int cost_itm;
    public int cost_cnt;
    public int rate;
    public int bcast;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_att_lvl() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Int-keyed container of cfg_item_flag_ex_grp. Like every dictionary subclass here, its only logic
/// is the hook call.
/// </summary>
[System.Serializable]
public class cfg_item_flag_ex_grp_dict : SerializableDictionary<int,cfg_item_flag_ex_grp>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_flag_ex_grp_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Same fields and constructor as cfg_item_add_att_grp. The two are distinct types, so code written
/// for one does not accept the other.
/// </summary>
[System.Serializable]
public class cfg_item_flag_ex_grp
{
    /// <summary>
    /// minlvl and maxlvl are stored independently. No constructor or setter checks their order.
    /// </summary>
    public int minlvl;
    /// <summary>
    /// Elements are cnt/rate pairs. add_attcnt below has the same shape but a separate element
    /// type.
    /// </summary>
    public List<cfg_item_crt_attcnt> crt_attcnt;
    public List<cfg_item_add_att> add_att;
    public int id;
    public int maxlvl;
    public List<cfg_item_add_attcnt> add_attcnt;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_flag_ex_grp() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		crt_attcnt = new List<cfg_item_crt_attcnt>();
		add_att = new List<cfg_item_add_att>();
		add_attcnt = new List<cfg_item_add_attcnt>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A cnt/rate pair, separate from the identically shaped cfg_item_add_attcnt.
/// </summary>
[System.Serializable]
public class cfg_item_crt_attcnt
{
    public int cnt;
    public int rate;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_crt_attcnt() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Used as an element of both group classes' add_att lists and as the value type of
/// cfg_item_add_att_dict. A field change here affects all three.
/// </summary>
[System.Serializable]
public class cfg_item_add_att
{
    public int id;
    public int rate;
    public List<cfg_item_att> att;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_add_att() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		// Created after the hook, so every entry starts with an empty att list.
		att = new List<cfg_item_att>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A cnt/rate pair, separate from cfg_item_crt_attcnt.
/// </summary>
[System.Serializable]
public class cfg_item_add_attcnt
{
    public int cnt;
    public int rate;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_add_attcnt() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Int-keyed container of cfg_item_eqp_addition_att_grp.
/// </summary>
[System.Serializable]
public class cfg_item_eqp_addition_att_grp_dict : SerializableDictionary<int,cfg_item_eqp_addition_att_grp>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_eqp_addition_att_grp_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Pairs two ints with an int-keyed dictionary of cfg_item_group entries. Lookup goes
/// outerDict[id].group[key].
/// </summary>
[System.Serializable]
public class cfg_item_eqp_addition_att_grp
{
    public int id;
    public int att_cnt;
    public cfg_item_group_dict group;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_eqp_addition_att_grp() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		// Created after the hook, so group is never null once the constructor returns.
		group = new cfg_item_group_dict();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Int-keyed values of cfg_item_eqp_addition_att_grp.group.
/// </summary>
[System.Serializable]
public class cfg_item_group_dict : SerializableDictionary<int,cfg_item_group>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_group_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Three ints and a name. Only the name is initialized.
/// </summary>
[System.Serializable]
public class cfg_item_group
{
    public int rate;
    public string name;
    public int id;
    public int val;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_group() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		// Set after the hook, so name starts non-null for every entry.
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Int-keyed container of cfg_item_fh_recover.
/// </summary>
[System.Serializable]
public class cfg_item_fh_recover_dict : SerializableDictionary<int,cfg_item_fh_recover>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_fh_recover_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Two ints for a single level, both zero until filled.
/// </summary>
[System.Serializable]
public class cfg_item_fh_recover
{
    public int fhpt_recover;
    public int lvl;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_fh_recover() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// First level of a nested lookup: awakenDict[id].lvl[n] yields a cfg_item_lvl.
/// </summary>
[System.Serializable]
public class cfg_item_awaken_dict : SerializableDictionary<int,cfg_item_awaken>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_awaken_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Pairs an int id with an int-keyed dictionary of cfg_item_lvl.
/// </summary>
[System.Serializable]
public class cfg_item_awaken
{
    public int id;
    public cfg_item_lvl_dict lvl;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_awaken() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		// Created after the hook, so lvl can be indexed or added to right away.
		lvl = new cfg_item_lvl_dict();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Int-keyed values of cfg_item_awaken.lvl.
/// </summary>
[System.Serializable]
public class cfg_item_lvl_dict : SerializableDictionary<int,cfg_item_lvl>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_lvl_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// The widest record here: eight lists plus four ints. It is used as a dictionary value in
/// cfg_item_lvl_dict and as a list element in four *_total_lvl classes, so a field change here
/// reaches all of them.
/// </summary>
[System.Serializable]
public class cfg_item_lvl
{
    public List<cfg_item_cfgchk> cfgchk;
    public List<cfg_item_fh_att_mul> fh_att_mul;
    public List<cfg_item_grade_att_mul> grade_att_mul;
    public List<cfg_item_add_att_mul> add_att_mul;
    public List<cfg_item_nor_att_mul> nor_att_mul;
    public int lvl;
    public List<cfg_item_attchk> attchk;
    public List<cfg_item_cost> cost;
    /// <summary>
    /// min and max are plain ints. Nothing here checks that min is not above max.
    /// </summary>
    public int min;
    public List<cfg_item_lvl_att> att;
    public int max;
    public int id;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	/// <summary>
	/// Allocates eight lists on every construction, and this happens for each cfg_item_lvl held in
	/// any of the lists or dictionaries that contain it.
	/// </summary>
	public cfg_item_lvl() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		cfgchk = new List<cfg_item_cfgchk>();
		fh_att_mul = new List<cfg_item_fh_att_mul>();
		grade_att_mul = new List<cfg_item_grade_att_mul>();
		add_att_mul = new List<cfg_item_add_att_mul>();
		nor_att_mul = new List<cfg_item_nor_att_mul>();
		attchk = new List<cfg_item_attchk>();
		cost = new List<cfg_item_cost>();
		att = new List<cfg_item_lvl_att>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Two strings and an int. Both strings start non-null.
/// </summary>
[System.Serializable]
public class cfg_item_cfgchk
{
    public string name;
    public string fun;
    public int val;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_cfgchk() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
		fun = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Holds a single int per. cfg_item_grade_att_mul and cfg_item_nor_att_mul share this shape but are
/// separate types.
/// </summary>
[System.Serializable]
public class cfg_item_fh_att_mul
{
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_fh_att_mul() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Single-int record, separate from the identically shaped cfg_item_fh_att_mul.
/// </summary>
[System.Serializable]
public class cfg_item_grade_att_mul
{
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_grade_att_mul() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Combines its own per with a list of name/per entries.
/// </summary>
[System.Serializable]
public class cfg_item_add_att_mul
{
    public int per;
    public List<cfg_item_add_att_mul_att> att;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_add_att_mul() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		// Created after the hook call, so att is an empty list rather than null.
		att = new List<cfg_item_add_att_mul_att>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// One of eight types here with exactly a string name and an int per. They are not interchangeable.
/// </summary>
[System.Serializable]
public class cfg_item_add_att_mul_att
{
    public string name;
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_add_att_mul_att() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A name/per pair. name is reset after the hook runs.
/// </summary>
[System.Serializable]
public class cfg_item_matk_mul
{
    public string name;
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_matk_mul() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A name/per pair. name starts non-null.
/// </summary>
[System.Serializable]
public class cfg_item_atk_in_add
{
    public string name;
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_atk_in_add() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Single int per, the same shape as cfg_item_fh_att_mul.
/// </summary>
[System.Serializable]
public class cfg_item_nor_att_mul
{
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_nor_att_mul() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Pairs a list of id/cnt items with the int fhpt.
/// </summary>
[System.Serializable]
public class cfg_item_cost
{
    public List<cfg_item_itm> itm;
    public int fhpt;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_cost() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		// Uses the same cfg_item_itm element type as cfg_item_grade_lvl.itm.
		this.itm = new List<cfg_item_itm>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A name/per pair. name starts non-null.
/// </summary>
[System.Serializable]
public class cfg_item_mdef_in_add
{
    public string name;
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_mdef_in_add() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A name/per pair. name starts non-null.
/// </summary>
[System.Serializable]
public class cfg_item_mdef_mul
{
    public string name;
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_mdef_mul() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A name/per pair. name starts non-null.
/// </summary>
[System.Serializable]
public class cfg_item_matk_in_add
{
    public string name;
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_matk_in_add() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A name/per pair. name starts non-null.
/// </summary>
[System.Serializable]
public class cfg_item_hp_in_add
{
    public string name;
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_hp_in_add() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A name/per pair. name starts non-null.
/// </summary>
[System.Serializable]
public class cfg_item_hp_mul
{
    public string name;
    public int per;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_hp_mul() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Has the same two-list layout as cfg_item_eqp_flvl_total_lvl, cfg_item_eqp_fh_total_lvl and
/// cfg_item_eqp_stone_total_lvl. It holds cfg_item_lvl entries in a list, whereas cfg_item_awaken
/// holds them in an int-keyed dictionary.
/// </summary>
[System.Serializable]
public class cfg_item_eqp_grade_total_lvl
{
    public List<cfg_item_lvl> lvl;
    public List<cfg_item_attchk> attchk;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_eqp_grade_total_lvl() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		lvl = new List<cfg_item_lvl>();
		attchk = new List<cfg_item_attchk>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Adds no fields to cfg_att_base. By C# rules, the base constructor finishes before this class's
/// hook is called.
/// </summary>
[System.Serializable]
public class cfg_item_lvl_att : cfg_att_base
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_lvl_att() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Int-keyed container whose values are the same cfg_item_add_att type used in the group lists.
/// </summary>
[System.Serializable]
public class cfg_item_add_att_dict : SerializableDictionary<int,cfg_item_add_att>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_add_att_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// A name plus two ints. name starts non-null.
/// </summary>
[System.Serializable]
public class cfg_item_att
{
    public string name;
    /// <summary>
    /// Ends in an underscore because base is a reserved C# keyword and cannot be used unescaped as
    /// a field name.
    /// </summary>
    public int base_;
    public int add;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_att() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		name = string.Empty;
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Int-keyed container of cfg_item_add_att_lvl.
/// </summary>
[System.Serializable]
public class cfg_item_add_att_lvl_dict : SerializableDictionary<int,cfg_item_add_att_lvl>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_add_att_lvl_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Four ints per level, all zero until filled.
/// </summary>
[System.Serializable]
public class cfg_item_add_att_lvl
{
    public int faillvl;
    public int succ;
    public int lvl;
    public int fcost_lvl;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_add_att_lvl() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// First level of the lookup transferDict[id].transfer_att[i].
/// </summary>
[System.Serializable]
public class cfg_item_transfer_att_grp_dict : SerializableDictionary<int,cfg_item_transfer_att_grp>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_transfer_att_grp_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// An id plus an ordered list of transfer entries. Entries can be reached by list position or by
/// their own idx field, and the two need not match.
/// </summary>
[System.Serializable]
public class cfg_item_transfer_att_grp
{
    public List<cfg_item_transfer_att> transfer_att;
    public int id;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_transfer_att_grp() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		transfer_att = new List<cfg_item_transfer_att>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Holds two lists plus five ints. Each list is created by the constructor after the hook call.
/// </summary>
[System.Serializable]
public class cfg_item_transfer_att
{
    public List<cfg_item_transfer_att_att> att;
    public int cost_gold;
    public int rate;
    /// <summary>
    /// Elements use itmid/cnt, not the id/cnt of cfg_item_itm, so the two item types are not
    /// interchangeable.
    /// </summary>
    public List<cfg_item_cost_itm> cost_itm;
    public int bcast;
    public int idx;
    public int cost_yb;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_transfer_att() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		att = new List<cfg_item_transfer_att_att>();
		cost_itm = new List<cfg_item_cost_itm>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Adds no fields to cfg_att_base and has a hook separate from cfg_item_lvl_att's.
/// </summary>
[System.Serializable]
public class cfg_item_transfer_att_att : cfg_att_base
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_transfer_att_att() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// The same two ints as cfg_item_itm, but under the name itmid.
/// </summary>
[System.Serializable]
public class cfg_item_cost_itm
{
    public int itmid;
    public int cnt;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_cost_itm() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Two lists with the same layout as the other *_total_lvl classes.
/// </summary>
[System.Serializable]
public class cfg_item_eqp_flvl_total_lvl
{
    public List<cfg_item_lvl> lvl;
    public List<cfg_item_attchk> attchk;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_eqp_flvl_total_lvl() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		lvl = new List<cfg_item_lvl>();
		attchk = new List<cfg_item_attchk>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Int-keyed container of cfg_item_add_att_grp.
/// </summary>
[System.Serializable]
public class cfg_item_add_att_grp_dict : SerializableDictionary<int,cfg_item_add_att_grp>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_add_att_grp_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Matches cfg_item_flag_ex_grp field for field, including the three lists the constructor creates.
/// </summary>
[System.Serializable]
public class cfg_item_add_att_grp
{
    public int minlvl;
    public List<cfg_item_crt_attcnt> crt_attcnt;
    public List<cfg_item_add_att> add_att;
    public int id;
    public int maxlvl;
    public List<cfg_item_add_attcnt> add_attcnt;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_add_att_grp() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		crt_attcnt = new List<cfg_item_crt_attcnt>();
		add_att = new List<cfg_item_add_att>();
		add_attcnt = new List<cfg_item_add_attcnt>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Two lists with the same layout as the other *_total_lvl classes.
/// </summary>
[System.Serializable]
public class cfg_item_eqp_fh_total_lvl
{
    public List<cfg_item_lvl> lvl;
    public List<cfg_item_attchk> attchk;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_eqp_fh_total_lvl() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		lvl = new List<cfg_item_lvl>();
		attchk = new List<cfg_item_attchk>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Int-keyed container of cfg_item_hole_grp.
/// </summary>
[System.Serializable]
public class cfg_item_hole_grp_dict : SerializableDictionary<int,cfg_item_hole_grp>
{
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_hole_grp_dict() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// An id plus a list of rate/idx entries. The list starts empty.
/// </summary>
[System.Serializable]
public class cfg_item_hole_grp
{
    public int id;
    public List<cfg_item_hole> hole;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_hole_grp() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		hole = new List<cfg_item_hole>();
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Two ints. idx is stored data and is not tied to the entry's position in its list.
/// </summary>
[System.Serializable]
public class cfg_item_hole
{
    public int rate;
    public int idx;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_hole() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
	}
/* hotfix注入代码结束 */
}

/// <summary>
/// Last of the four *_total_lvl classes. Both of its lists are created after the hook call.
/// </summary>
[System.Serializable]
public class cfg_item_eqp_stone_total_lvl
{
    public List<cfg_item_lvl> lvl;
    public List<cfg_item_attchk> attchk;
	/* hotfix注入__Hotfix0_ctor代码开始 */
    private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
	public cfg_item_eqp_stone_total_lvl() {
		if(_c__Hotfix0_ctor != null){
			_c__Hotfix0_ctor(this);
		}
		lvl = new List<cfg_item_lvl>();
		attchk = new List<cfg_item_attchk>();
	}
/* hotfix注入代码结束 */
}
