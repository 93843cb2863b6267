/*
 * Holds one item configuration record as public serializable fields and exposes them through
 * string-keyed lookups that override cfg_var_base. The constructor gives every integer -22222,
 * every string an empty string, the bool false and every list a new empty list, and loaded values
 * then overwrite those fields. ContainsKey decides, field by field, whether a key counts as
 * present by passing the field's current value to the base ContainsValue check. GetInt, GetStr,
 * GetIntList, GetObj and both GetAllMember methods ask ContainsKey before reading a field. Each
 * override first checks its own static XLua hotfix delegate and, when one is set, returns that
 * delegate's result instead of running its own body.
 */
using System.Collections.Generic;

/// <summary>
/// Serializable lets serializers that honour this attribute, such as Unity's, read and write the
/// public fields below directly; a field's name is also the string key that the lookup methods use
/// for it.
/// </summary>
[System.Serializable]
public class cfg_item_uitem:cfg_var_base
{
    /// <summary>
    /// Integer fields start at -22222 in the constructor. GetInt and GetObj return them only when
    /// ContainsKey passes for their name; GetInt returns 0 otherwise.
    /// </summary>
    public int type;
    public int sellable;
    public int cdtp;
    public int id;
    public int cdtm;
    public int wlog;
    /// <summary>
    /// String fields start as string.Empty rather than null, so reading one before any load gives
    /// an empty string; GetStr and GetObj are the only lookups that return them.
    /// </summary>
    public string spritename;
    public string desc;
    public int addlvlcnt;
    public int sellprice;
    public int addlvlshare;
    public int qual;
    public int cate;
    public int mul;
    public int bndyb;
    public int yb;

    /// <summary>
    /// List fields start as new empty lists, never null, and GetObj returns the list instance
    /// itself, so a caller that adds to or removes from it changes this record.
    /// </summary>
    public List<cfg_item_modatt> modatt;

    public List<cfg_item_itempkg> itempkg;
    public string itemname;
    public int bind;
    public int dropable;
    public int limit_price;
    public int limit_max_price;
    public int expend;
    public int atlas;
    public int limit_max;
    public int broadcast;
    public int limit_min;
    public int gold;

    public List<cfg_item_state> state;

    /// <summary>
    /// attchk is the one list that GetItemAttchks returns, and that method skips the ContainsKey
    /// check the other getters apply.
    /// </summary>
    public List<cfg_item_attchk> attchk;
    public int edu_id;
    public int edu_tm;
    public int unautomatic;

    public List<cfg_item_buyvip> buyvip;
    public int bstate;
    public int item_type;
    public int eqp_tm;
    public int eqp_pos;
    public int eqp_avatar;
    public int reset_qexp;
    /// <summary>
    /// The only bool field: GetInt reports it as 1 or 0, while GetObj returns it boxed as a bool.
    /// </summary>
    public bool try_auto_use;
    public int add_tmgx_pt;
    public int addmarrypt;
    /// <summary>
    /// The only List&lt;int&gt; field, and therefore the only key for which GetIntList can return
    /// something other than null.
    /// </summary>
    public List<int> source;

    public List<cfg_item_achive> achive;
    public int to_level;
    public int modelid;
    public int addswpt;
    public int pic;

    public List<cfg_item_pkgs> pkgs;

    public List<cfg_item_mod_pkg_spc> mod_pkg_spc;
    public int zqmodelid;
    public string name;
    public int tp;

    /// <summary>
    /// XLua hotfix hooks, one per method plus one for the constructor. They are static, so a hook
    /// set once applies to every instance. While a hook is null the C# body below runs; once it is
    /// set, the matching method forwards its arguments and this to the hook and returns whatever
    /// the hook returns.
    /// </summary>
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate142 __Hotfix0_GetInt;
    private static XLua.__Gen_Hotfix_Delegate71 __Hotfix0_GetStr;
    private static XLua.__Gen_Hotfix_Delegate164 __Hotfix0_GetIntList;
    private static XLua.__Gen_Hotfix_Delegate24 __Hotfix0_ContainsKey;
    private static XLua.__Gen_Hotfix_Delegate476 __Hotfix0_GetObj;
    private static XLua.__Gen_Hotfix_Delegate498 __Hotfix0_GetAllMemberNames;
    private static XLua.__Gen_Hotfix_Delegate499 __Hotfix0_GetAllMemberObjs;
    private static XLua.__Gen_Hotfix_Delegate500 __Hotfix0_GetAtt;
    private static XLua.__Gen_Hotfix_Delegate501 __Hotfix0_GetItemAttchks;

    public cfg_item_uitem()
    {
		// The constructor hook runs before the defaults, so any field it assigns is overwritten by
		// the assignments that follow; only work that does not depend on those fields keeps its
		// effect.
		if(_c__Hotfix0_ctor!=null)
		{
			_c__Hotfix0_ctor(this);
		}
        // Every integer gets the same starting value -22222, so ContainsKey's result for an
        // integer key before loading depends only on how ContainsValue treats -22222.
        type=-22222;
        sellable=-22222;
        cdtp=-22222;
        id=-22222;
        cdtm=-22222;
        wlog=-22222;
        spritename=string.Empty;
        desc=string.Empty;
        addlvlcnt=-22222;
        sellprice=-22222;
        addlvlshare=-22222;
        qual=-22222;
        cate=-22222;
        mul=-22222;
        bndyb=-22222;
        yb=-22222;

        // Lists are created here so that code reading them after construction never meets a null
        // list.
        modatt = new List<cfg_item_modatt>();

        itempkg = new List<cfg_item_itempkg>();
        itemname=string.Empty;
        bind=-22222;
        dropable=-22222;
        limit_price=-22222;
        limit_max_price=-22222;
        expend=-22222;
        atlas=-22222;
        limit_max=-22222;
        broadcast=-22222;
        limit_min=-22222;
        gold=-22222;

        state = new List<cfg_item_state>();

        attchk = new List<cfg_item_attchk>();
        edu_id=-22222;
        edu_tm=-22222;
        unautomatic=-22222;

        buyvip = new List<cfg_item_buyvip>();
        bstate=-22222;
        item_type=-22222;
        eqp_tm=-22222;
        eqp_pos=-22222;
        eqp_avatar=-22222;
        reset_qexp=-22222;
        // false is also C#'s default for a bool, so this line keeps the value the field would have
        // anyway.
        try_auto_use=false;
        add_tmgx_pt=-22222;
        addmarrypt=-22222;
        source = new List<int>();

        achive = new List<cfg_item_achive>();
        to_level=-22222;
        modelid=-22222;
        addswpt=-22222;
        pic=-22222;

        pkgs = new List<cfg_item_pkgs>();

        mod_pkg_spc = new List<cfg_item_mod_pkg_spc>();
        zqmodelid=-22222;
        name=string.Empty;
        tp=-22222;
    }
    /// <summary>
    /// Looks up an integer-valued field by its name. ContainsKey runs first, so a key whose value
    /// fails ContainsValue returns 0, not the stored number. A key that names a string or list
    /// field can pass ContainsKey but matches no case here, so it also returns 0. For example,
    /// GetInt("desc") falls to default and gives 0, while GetInt("id") after a load that set id to
    /// 5 gives 5.
    /// </summary>
    public override int GetInt(string key)
    {
		if(__Hotfix0_GetInt!=null)
		{
			return __Hotfix0_GetInt(this,key);
		}
        // Returning 0 for absent keys means a caller cannot tell an absent key from a stored 0
        // through this method alone; ContainsKey answers that.
        if (!ContainsKey(key)) return 0;
        switch (key)
        {
            case "type":
                return type;
            case "sellable":
                return sellable;
            case "cdtp":
                return cdtp;
            case "id":
                return id;
            case "cdtm":
                return cdtm;
            case "wlog":
                return wlog;
            case "addlvlcnt":
                return addlvlcnt;
            case "sellprice":
                return sellprice;
            case "addlvlshare":
                return addlvlshare;
            case "qual":
                return qual;
            case "cate":
                return cate;
            case "mul":
                return mul;
            case "bndyb":
                return bndyb;
            case "yb":
                return yb;
            case "bind":
                return bind;
            case "dropable":
                return dropable;
            case "limit_price":
                return limit_price;
            case "limit_max_price":
                return limit_max_price;
            case "expend":
                return expend;
            case "atlas":
                return atlas;
            case "limit_max":
                return limit_max;
            case "broadcast":
                return broadcast;
            case "limit_min":
                return limit_min;
            case "gold":
                return gold;
            case "edu_id":
                return edu_id;
            case "edu_tm":
                return edu_tm;
            case "unautomatic":
                return unautomatic;
            case "bstate":
                return bstate;
            case "item_type":
                return item_type;
            case "eqp_tm":
                return eqp_tm;
            case "eqp_pos":
                return eqp_pos;
            case "eqp_avatar":
                return eqp_avatar;
            case "reset_qexp":
                return reset_qexp;
            case "try_auto_use":
                // The bool is mapped to an int: true gives 1, false gives 0, provided ContainsKey
                // accepted the current value.
                return try_auto_use?1:0;
            case "add_tmgx_pt":
                return add_tmgx_pt;
            case "addmarrypt":
                return addmarrypt;
            case "to_level":
                return to_level;
            case "modelid":
                return modelid;
            case "addswpt":
                return addswpt;
            case "pic":
                return pic;
            case "zqmodelid":
                return zqmodelid;
            case "tp":
                return tp;
            default:
                break;
        }
        // Reached for names that ContainsKey accepts but that are not integer or bool fields, for
        // example "modatt" or "name".
        return 0;
    }
    /// <summary>
    /// Looks up one of the string fields by name, returning string.Empty for an absent key, an
    /// unknown key or a key that names a non-string field. Like GetInt, it calls ContainsKey before
    /// the switch, so whether a stored empty string comes back depends on ContainsValue's answer
    /// for it.
    /// </summary>
    public override string GetStr(string key)
    {
		if(__Hotfix0_GetStr!=null)
		{
			return __Hotfix0_GetStr(this,key);
		}
        if (!ContainsKey(key)) return string.Empty;
        switch (key)
        {
            case "spritename":
                return spritename;
            case "desc":
                return desc;
            case "itemname":
                return itemname;
            case "name":
                return name;
            default:
                break;
        }
        return string.Empty;
    }
    /// <summary>
    /// Returns the source list for the key "source" and null for every other key or when
    /// ContainsKey rejects source. The list returned is the field itself, not a copy, so changes
    /// the caller makes show up in this record.
    /// </summary>
    public override List<int> GetIntList(string key)
    {
		if(__Hotfix0_GetIntList!=null)
		{
			return __Hotfix0_GetIntList(this,key);
		}
        // default(List<int>) is null because List is a reference type; callers must null-check
        // before iterating.
        if (!ContainsKey(key)) return default(List<int>);
        switch (key)
        {
            case "source":
                return source;
            default:
                break;
        }
        return default(List<int>);
    }
    /// <summary>
    /// Decides whether a key is present: each known field name passes that field's current value to
    /// the matching ContainsValue overload from the base class (int, string, bool or a list type)
    /// and returns its answer. A name that matches no field falls to default and returns false.
    /// Every other lookup here except GetItemAttchks and GetAtt calls this first, so its answer
    /// controls what they return.
    /// </summary>
    public override bool ContainsKey(string key)
    {
		if(__Hotfix0_ContainsKey!=null)
		{
			return __Hotfix0_ContainsKey(this,key);
		}
        switch (key)
        {
            case "type":
                if (ContainsValue(type)) return true;
                break;
            case "sellable":
                if (ContainsValue(sellable)) return true;
                break;
            case "cdtp":
                if (ContainsValue(cdtp)) return true;
                break;
            case "id":
                if (ContainsValue(id)) return true;
                break;
            case "cdtm":
                if (ContainsValue(cdtm)) return true;
                break;
            case "wlog":
                if (ContainsValue(wlog)) return true;
                break;
            case "spritename":
                if (ContainsValue(spritename)) return true;
                break;
            case "desc":
                if (ContainsValue(desc)) return true;
                break;
            case "addlvlcnt":
                if (ContainsValue(addlvlcnt)) return true;
                break;
            case "sellprice":
                if (ContainsValue(sellprice)) return true;
                break;
            case "addlvlshare":
                if (ContainsValue(addlvlshare)) return true;
                break;
            case "qual":
                if (ContainsValue(qual)) return true;
                break;
            case "cate":
                if (ContainsValue(cate)) return true;
                break;
            case "mul":
                if (ContainsValue(mul)) return true;
                break;
            case "bndyb":
                if (ContainsValue(bndyb)) return true;
                break;
            case "yb":
                if (ContainsValue(yb)) return true;
                break;
            case "modatt":
                if (ContainsValue(modatt)) return true;
                break;
            case "itempkg":
                if (ContainsValue(itempkg)) return true;
                break;
            case "itemname":
                if (ContainsValue(itemname)) return true;
                break;
            case "bind":
                if (ContainsValue(bind)) return true;
                break;
            case "dropable":
                if (ContainsValue(dropable)) return true;
                break;
            case "limit_price":
                if (ContainsValue(limit_price)) return true;
                break;
            case "limit_max_price":
                if (ContainsValue(limit_max_price)) return true;
                break;
            case "expend":
                if (ContainsValue(expend)) return true;
                break;
            case "atlas":
                if (ContainsValue(atlas)) return true;
                break;
            case "limit_max":
                if (ContainsValue(limit_max)) return true;
                break;
            case "broadcast":
                if (ContainsValue(broadcast)) return true;
                break;
            case "limit_min":
                if (ContainsValue(limit_min)) return true;
                break;
            case "gold":
                if (ContainsValue(gold)) return true;
                break;
            case "state":
                if (ContainsValue(state)) return true;
                break;
            case "attchk":
                if (ContainsValue(attchk)) return true;
                break;
            case "edu_id":
                if (ContainsValue(edu_id)) return true;
                break;
            case "edu_tm":
                if (ContainsValue(edu_tm)) return true;
                break;
            case "unautomatic":
                if (ContainsValue(unautomatic)) return true;
                break;
            case "buyvip":
                if (ContainsValue(buyvip)) return true;
                break;
            case "bstate":
                if (ContainsValue(bstate)) return true;
                break;
            case "item_type":
                if (ContainsValue(item_type)) return true;
                break;
            case "eqp_tm":
                if (ContainsValue(eqp_tm)) return true;
                break;
            case "eqp_pos":
                if (ContainsValue(eqp_pos)) return true;
                break;
            case "eqp_avatar":
                if (ContainsValue(eqp_avatar)) return true;
                break;
            case "reset_qexp":
                if (ContainsValue(reset_qexp)) return true;
                break;
            case "try_auto_use":
                if (ContainsValue(try_auto_use)) return true;
                break;
            case "add_tmgx_pt":
                if (ContainsValue(add_tmgx_pt)) return true;
                break;
            case "addmarrypt":
                if (ContainsValue(addmarrypt)) return true;
                break;
            case "source":
                if (ContainsValue(source)) return true;
                break;
            case "achive":
                if (ContainsValue(achive)) return true;
                break;
            case "to_level":
                if (ContainsValue(to_level)) return true;
                break;
            case "modelid":
                if (ContainsValue(modelid)) return true;
                break;
            case "addswpt":
                if (ContainsValue(addswpt)) return true;
                break;
            case "pic":
                if (ContainsValue(pic)) return true;
                break;
            case "pkgs":
                if (ContainsValue(pkgs)) return true;
                break;
            case "mod_pkg_spc":
                if (ContainsValue(mod_pkg_spc)) return true;
                break;
            case "zqmodelid":
                if (ContainsValue(zqmodelid)) return true;
                break;
            case "name":
                if (ContainsValue(name)) return true;
                break;
            case "tp":
                if (ContainsValue(tp)) return true;
                break;
            default:
                break;
        }
        // Reached both for names that match no field and for known fields whose value
        // ContainsValue rejected.
        return false;
    }

    /// <summary>
    /// Returns any field by name as an object: integers and the bool come back boxed, and strings
    /// and lists come back as the same instances the fields hold. An absent or unknown key gives
    /// null, so callers must cast to the field's own type and check for null.
    /// </summary>
    public override object GetObj(string key)
    {
		if(__Hotfix0_GetObj!=null)
		{
			return __Hotfix0_GetObj(this,key);
		}
        // The same ContainsKey gate as the typed getters, so GetObj and GetInt agree on which
        // integer keys are present.
        if (!ContainsKey(key)) return default(object);
        switch (key)
        {
            case "type":
                return type;
            case "sellable":
                return sellable;
            case "cdtp":
                return cdtp;
            case "id":
                return id;
            case "cdtm":
                return cdtm;
            case "wlog":
                return wlog;
            case "spritename":
                return spritename;
            case "desc":
                return desc;
            case "addlvlcnt":
                return addlvlcnt;
            case "sellprice":
                return sellprice;
            case "addlvlshare":
                return addlvlshare;
            case "qual":
                return qual;
            case "cate":
                return cate;
            case "mul":
                return mul;
            case "bndyb":
                return bndyb;
            case "yb":
                return yb;
            case "modatt":
                return modatt;
            case "itempkg":
                return itempkg;
            case "itemname":
                return itemname;
            case "bind":
                return bind;
            case "dropable":
                return dropable;
            case "limit_price":
                return limit_price;
            case "limit_max_price":
                return limit_max_price;
            case "expend":
                return expend;
            case "atlas":
                return atlas;
            case "limit_max":
                return limit_max;
            case "broadcast":
                return broadcast;
            case "limit_min":
                return limit_min;
            case "gold":
                return gold;
            case "state":
                return state;
            case "attchk":
                return attchk;
            case "edu_id":
                return edu_id;
            case "edu_tm":
                return edu_tm;
            case "unautomatic":
                return unautomatic;
            case "buyvip":
                return buyvip;
            case "bstate":
                return bstate;
            case "item_type":
                return item_type;
            case "eqp_tm":
                return eqp_tm;
            case "eqp_pos":
                return eqp_pos;
            case "eqp_avatar":
                return eqp_avatar;
            case "reset_qexp":
                return reset_qexp;
            case "try_auto_use":
                return try_auto_use;
            case "add_tmgx_pt":
                return add_tmgx_pt;
            case "addmarrypt":
                return addmarrypt;
            case "source":
                return source;
            case "achive":
                return achive;
            case "to_level":
                return to_level;
            case "modelid":
                return modelid;
            case "addswpt":
                return addswpt;
            case "pic":
                return pic;
            case "pkgs":
                return pkgs;
            case "mod_pkg_spc":
                return mod_pkg_spc;
            case "zqmodelid":
                return zqmodelid;
            case "name":
                return name;
            case "tp":
                return tp;
            default:
                break;
        }
        return default(object);
    }
	/// <summary>
	/// Builds the list of names that currently pass ContainsKey, in field declaration order. A new
	/// list is made on every call, so callers may change it without affecting the record; a fresh
	/// record before loading contributes only the names whose default values ContainsValue accepts.
	/// </summary>
	public override List<string> GetAllMemberNames()
	{
		if(__Hotfix0_GetAllMemberNames!=null)
		{
			return __Hotfix0_GetAllMemberNames(this);
		}
		// The order of the checks below matches GetAllMemberObjs one for one, so when neither
		// method is hooked and no field changes between the two calls, index i of both results
		// refers to the same field.
		List<string> result = new List<string>();
		if (ContainsKey("type")) result.Add("type");
		if (ContainsKey("sellable")) result.Add("sellable");
		if (ContainsKey("cdtp")) result.Add("cdtp");
		if (ContainsKey("id")) result.Add("id");
		if (ContainsKey("cdtm")) result.Add("cdtm");
		if (ContainsKey("wlog")) result.Add("wlog");
		if (ContainsKey("spritename")) result.Add("spritename");
		if (ContainsKey("desc")) result.Add("desc");
		if (ContainsKey("addlvlcnt")) result.Add("addlvlcnt");
		if (ContainsKey("sellprice")) result.Add("sellprice");
		if (ContainsKey("addlvlshare")) result.Add("addlvlshare");
		if (ContainsKey("qual")) result.Add("qual");
		if (ContainsKey("cate")) result.Add("cate");
		if (ContainsKey("mul")) result.Add("mul");
		if (ContainsKey("bndyb")) result.Add("bndyb");
		if (ContainsKey("yb")) result.Add("yb");
		if (ContainsKey("modatt")) result.Add("modatt");
		if (ContainsKey("itempkg")) result.Add("itempkg");
		if (ContainsKey("itemname")) result.Add("itemname");
		if (ContainsKey("bind")) result.Add("bind");
		if (ContainsKey("dropable")) result.Add("dropable");
		if (ContainsKey("limit_price")) result.Add("limit_price");
		if (ContainsKey("limit_max_price")) result.Add("limit_max_price");
		if (ContainsKey("expend")) result.Add("expend");
		if (ContainsKey("atlas")) result.Add("atlas");
		if (ContainsKey("limit_max")) result.Add("limit_max");
		if (ContainsKey("broadcast")) result.Add("broadcast");
		if (ContainsKey("limit_min")) result.Add("limit_min");
		if (ContainsKey("gold")) result.Add("gold");
		if (ContainsKey("state")) result.Add("state");
		if (ContainsKey("attchk")) result.Add("attchk");
		if (ContainsKey("edu_id")) result.Add("edu_id");
		if (ContainsKey("edu_tm")) result.Add("edu_tm");
		if (ContainsKey("unautomatic")) result.Add("unautomatic");
		if (ContainsKey("buyvip")) result.Add("buyvip");
		if (ContainsKey("bstate")) result.Add("bstate");
		if (ContainsKey("item_type")) result.Add("item_type");
		if (ContainsKey("eqp_tm")) result.Add("eqp_tm");
		if (ContainsKey("eqp_pos")) result.Add("eqp_pos");
		if (ContainsKey("eqp_avatar")) result.Add("eqp_avatar");
		if (ContainsKey("reset_qexp")) result.Add("reset_qexp");
		if (ContainsKey("try_auto_use")) result.Add("try_auto_use");
		if (ContainsKey("add_tmgx_pt")) result.Add("add_tmgx_pt");
		if (ContainsKey("addmarrypt")) result.Add("addmarrypt");
		if (ContainsKey("source")) result.Add("source");
		if (ContainsKey("achive")) result.Add("achive");
		if (ContainsKey("to_level")) result.Add("to_level");
		if (ContainsKey("modelid")) result.Add("modelid");
		if (ContainsKey("addswpt")) result.Add("addswpt");
		if (ContainsKey("pic")) result.Add("pic");
		if (ContainsKey("pkgs")) result.Add("pkgs");
		if (ContainsKey("mod_pkg_spc")) result.Add("mod_pkg_spc");
		if (ContainsKey("zqmodelid")) result.Add("zqmodelid");
		if (ContainsKey("name")) result.Add("name");
		if (ContainsKey("tp")) result.Add("tp");
		return result;
	}
	/// <summary>
	/// Collects the values of the fields that pass ContainsKey, in the same order as
	/// GetAllMemberNames, so the two results can be read as parallel name and value lists. Integers
	/// and the bool are boxed into the list, while strings and lists are added as the field's own
	/// instances.
	/// </summary>
	public override List<object> GetAllMemberObjs()
	{
		if(__Hotfix0_GetAllMemberObjs!=null)
		{
			return __Hotfix0_GetAllMemberObjs(this);
		}
		// Each call makes a new outer list, but list-typed entries inside it are the record's own
		// lists, so changing one of those entries changes the record.
		List<object> result = new List<object>();
		if (ContainsKey("type")) result.Add(type);
		if (ContainsKey("sellable")) result.Add(sellable);
		if (ContainsKey("cdtp")) result.Add(cdtp);
		if (ContainsKey("id")) result.Add(id);
		if (ContainsKey("cdtm")) result.Add(cdtm);
		if (ContainsKey("wlog")) result.Add(wlog);
		if (ContainsKey("spritename")) result.Add(spritename);
		if (ContainsKey("desc")) result.Add(desc);
		if (ContainsKey("addlvlcnt")) result.Add(addlvlcnt);
		if (ContainsKey("sellprice")) result.Add(sellprice);
		if (ContainsKey("addlvlshare")) result.Add(addlvlshare);
		if (ContainsKey("qual")) result.Add(qual);
		if (ContainsKey("cate")) result.Add(cate);
		if (ContainsKey("mul")) result.Add(mul);
		if (ContainsKey("bndyb")) result.Add(bndyb);
		if (ContainsKey("yb")) result.Add(yb);
		if (ContainsKey("modatt")) result.Add(modatt);
		if (ContainsKey("itempkg")) result.Add(itempkg);
		if (ContainsKey("itemname")) result.Add(itemname);
		if (ContainsKey("bind")) result.Add(bind);
		if (ContainsKey("dropable")) result.Add(dropable);
		if (ContainsKey("limit_price")) result.Add(limit_price);
		if (ContainsKey("limit_max_price")) result.Add(limit_max_price);
		if (ContainsKey("expend")) result.Add(expend);
		if (ContainsKey("atlas")) result.Add(atlas);
		if (ContainsKey("limit_max")) result.Add(limit_max);
		if (ContainsKey("broadcast")) result.Add(broadcast);
		if (ContainsKey("limit_min")) result.Add(limit_min);
		if (ContainsKey("gold")) result.Add(gold);
		if (ContainsKey("state")) result.Add(state);
		if (ContainsKey("attchk")) result.Add(attchk);
		if (ContainsKey("edu_id")) result.Add(edu_id);
		if (ContainsKey("edu_tm")) result.Add(edu_tm);
		if (ContainsKey("unautomatic")) result.Add(unautomatic);
		if (ContainsKey("buyvip")) result.Add(buyvip);
		if (ContainsKey("bstate")) result.Add(bstate);
		if (ContainsKey("item_type")) result.Add(item_type);
		if (ContainsKey("eqp_tm")) result.Add(eqp_tm);
		if (ContainsKey("eqp_pos")) result.Add(eqp_pos);
		if (ContainsKey("eqp_avatar")) result.Add(eqp_avatar);
		if (ContainsKey("reset_qexp")) result.Add(reset_qexp);
		if (ContainsKey("try_auto_use")) result.Add(try_auto_use);
		if (ContainsKey("add_tmgx_pt")) result.Add(add_tmgx_pt);
		if (ContainsKey("addmarrypt")) result.Add(addmarrypt);
		if (ContainsKey("source")) result.Add(source);
		if (ContainsKey("achive")) result.Add(achive);
		if (ContainsKey("to_level")) result.Add(to_level);
		if (ContainsKey("modelid")) result.Add(modelid);
		if (ContainsKey("addswpt")) result.Add(addswpt);
		if (ContainsKey("pic")) result.Add(pic);
		if (ContainsKey("pkgs")) result.Add(pkgs);
		if (ContainsKey("mod_pkg_spc")) result.Add(mod_pkg_spc);
		if (ContainsKey("zqmodelid")) result.Add(zqmodelid);
		if (ContainsKey("name")) result.Add(name);
		if (ContainsKey("tp")) result.Add(tp);
		return result;
	}
	/// <summary>
	/// This record has no attribute lookup of its own: without a hook it ignores key and always
	/// returns default(cfg_att_base); only an installed hotfix can return anything else.
	/// </summary>
	public override cfg_att_base GetAtt(string key)
	{
		if(__Hotfix0_GetAtt!=null)
		{
			return __Hotfix0_GetAtt(this,key);
		}
		return default(cfg_att_base);
	}
	/// <summary>
	/// Returns the attchk list for the key "attchk" and null for any other key. Unlike the other
	/// getters it does not call ContainsKey, so it returns the list even when ContainsKey would
	/// report attchk as absent, including the empty list the constructor created.
	/// </summary>
	public  override List<cfg_item_attchk> GetItemAttchks(string key)
	{
		if(__Hotfix0_GetItemAttchks!=null)
		{
			return __Hotfix0_GetItemAttchks(this,key);
		}
		switch (key)
		{
			case "attchk":
				return attchk;
		}
		// default of a List type is null, so a key other than "attchk" gives null rather than an
		// empty list.
		return default(List<cfg_item_attchk>);
	}
}
