/*
 * Declares serializable data records for a client-side general configuration, plus two classes
 * that also answer lookups by field name. Wrapper objects hold lists or string- and int-keyed
 * dictionaries, and those hold record classes with public fields and parameterless constructors.
 * Each constructor creates its list and dictionary members and sets its string members to
 * string.Empty, so a new record never exposes null collections or strings. The two cfg_var_base
 * subclasses send every accessor through ContainsKey, which passes the field's current value to
 * cfg_root_base.ContainsValue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



/// <summary>
/// Root record: tp is a bare int, cfg is a string-keyed table of cfg_client_general_cfg entries,
/// and abc is an ordered list of id/int pairs. Both containers are created empty here, so callers
/// can add to them or iterate them without null checks.
/// </summary>
[Serializable]
public class cfg_client_general_common
{
    public int tp;
    public cfg_client_general_cfg_dict cfg;
    public List<cfg_client_general_abc> abc;

    public cfg_client_general_common()
    {
        cfg = new cfg_client_general_cfg_dict();
        abc = new List<cfg_client_general_abc>();

    }
}

/// <summary>
/// Closes the generic SerializableDictionary over string keys and cfg_client_general_cfg values as
/// a named non-generic type, which is the declared type of the cfg field above. The other *_dict
/// classes below follow the same pattern with their own key and value types.
/// </summary>
[Serializable]
public class cfg_client_general_cfg_dict : SerializableDictionary<string, cfg_client_general_cfg>
{
    public cfg_client_general_cfg_dict()
    {
    }
}

/// <summary>
/// One entry can carry a scalar string in val, a list of ints, a list of strings and a list of
/// string ids at the same time. All five members start empty rather than null, so a reader can test
/// Count or Length to see which forms were filled.
/// </summary>
[Serializable]
public class cfg_client_general_cfg
{
    public string id;
    public List<int> val_int_list;
    public string val;
    public List<string> val_str_list;
    public List<string> id_str_list;
    public cfg_client_general_cfg()
    {
        id = string.Empty;
        val_int_list = new List<int>();
        val = string.Empty;
        val_str_list = new List<string>();
        id_str_list = new List<string>();

    }
}

/// <summary>
/// Only id is set explicitly; val keeps the int default of 0, so an entry with no val supplied
/// cannot be told apart from one that was given 0.
/// </summary>
[Serializable]
public class cfg_client_general_abc
{
    public string id;
    public int val;
    public cfg_client_general_abc()
    {
        id = string.Empty;

    }
}


//客户端选择的技能

[Serializable]
public class cfg_client_general_normal_atk_skid_1_1
{
    /// <summary>
    /// Eight classes, with suffixes 1_1 through 2_4, share this exact shape: a single int skid that
    /// starts at 0. They differ only by type name, so code written against one cannot accept
    /// another without a conversion.
    /// </summary>
    public int skid;
    public cfg_client_general_normal_atk_skid_1_1()
    {
    }
}


//客户端选择的技能

[Serializable]
public class cfg_client_general_normal_atk_skid_1_2
{
    public int skid;
    public cfg_client_general_normal_atk_skid_1_2()
    {
    }
}


//客户端选择的技能

[Serializable]
public class cfg_client_general_normal_atk_skid_1_3
{
    public int skid;
    public cfg_client_general_normal_atk_skid_1_3()
    {
    }
}


//客户端选择的技能

[Serializable]
public class cfg_client_general_normal_atk_skid_1_4
{
    public int skid;
    public cfg_client_general_normal_atk_skid_1_4()
    {
    }
}


//客户端选择的技能

[Serializable]
public class cfg_client_general_normal_atk_skid_2_1
{
    public int skid;
    public cfg_client_general_normal_atk_skid_2_1()
    {
    }
}


//客户端选择的技能

[Serializable]
public class cfg_client_general_normal_atk_skid_2_2
{
    public int skid;
    public cfg_client_general_normal_atk_skid_2_2()
    {
    }
}


//客户端选择的技能

[Serializable]
public class cfg_client_general_normal_atk_skid_2_3
{
    public int skid;
    public cfg_client_general_normal_atk_skid_2_3()
    {
    }
}


//客户端选择的技能

[Serializable]
public class cfg_client_general_normal_atk_skid_2_4
{
    public int skid;
    public cfg_client_general_normal_atk_skid_2_4()
    {
    }
}

//属性

[Serializable]
public class cfg_client_general_attr_forge_type
{
    /// <summary>
    /// Ordered list of type entries, each pairing a string id with its own list of att strings;
    /// finding an entry by id means scanning the list.
    /// </summary>
    public List<cfg_client_general_attr_forge_type_type> type;
    public cfg_client_general_attr_forge_type()
    {
        type = new List<cfg_client_general_attr_forge_type_type>();

    }
}


//类型

[Serializable]
public class cfg_client_general_attr_forge_type_type
{
    public string id;
    public List<string> att;
    public cfg_client_general_attr_forge_type_type()
    {
        id = string.Empty;
        att = new List<string>();

    }
}

//职业


[Serializable]
public class cfg_client_general_carr_dict : SerializableDictionary<int, cfg_client_general_carr>
{
    public cfg_client_general_carr_dict()
    {
    }
}

/// <summary>
/// Record in the int-keyed carr table. sex is itself an int-keyed table, so reaching a
/// cfg_client_general_sex takes two key lookups. The ints id and carr_id stay at 0 when not
/// supplied.
/// </summary>
[Serializable]
public class cfg_client_general_carr
{
    public int id;
    public cfg_client_general_sex_dict sex;
    public List<cfg_client_general_carrName> carrName;
    public int carr_id;
    public List<int> bkid;
    public cfg_client_general_carr()
    {
        sex = new cfg_client_general_sex_dict();
        carrName = new List<cfg_client_general_carrName>();
        bkid = new List<int>();

    }
}

[Serializable]
public class cfg_client_general_sex_dict : SerializableDictionary<int, cfg_client_general_sex>
{
    public cfg_client_general_sex_dict()
    {
    }
}

/// <summary>
/// carr and equip are pre-created lists; every numeric member, including the float scale, falls
/// back to 0 when absent.
/// </summary>
[Serializable]
public class cfg_client_general_sex
{
    public int id;
    public int cid;
    public int active;
    public int sex;
    public List<cfg_client_general_sex_carr> carr;
    public int carrlvl;
    public int noblv;
    public float scale;
    public int height;
    public List<cfg_client_general_equip> equip;
    public cfg_client_general_sex()
    {
        carr = new List<cfg_client_general_sex_carr>();
        equip = new List<cfg_client_general_equip>();

    }
}

[Serializable]
public class cfg_client_general_carrName
{
    public int carrlvl;
    public string color;
    public cfg_client_general_carrName()
    {
        color = string.Empty;

    }
}

[Serializable]
public class cfg_client_general_mlineTip_dict : SerializableDictionary<int, cfg_client_general_mlineTip>
{
    public cfg_client_general_mlineTip_dict()
    {
    }
}

/// <summary>
/// Entry in the int-keyed mlineTip table. isuse and isclient default to false, and tip holds
/// cfg_client_general_tip records, each tagged with an int carr.
/// </summary>
[Serializable]
public class cfg_client_general_mlineTip
{
    public int chapter;
    public int awdmis;
    public int startlvl;
    public int level;
    public int misid;
    public bool isuse;
    public List<cfg_client_general_tip> tip;
    public bool isclient;
    public cfg_client_general_mlineTip()
    {
        tip = new List<cfg_client_general_tip>();

    }
}


[Serializable]
public class cfg_client_general_tip
{
    public int carr;
    public string tips;
    public string desc;
    public string compdesc;
    public cfg_client_general_tip()
    {
        tips = string.Empty;
        desc = string.Empty;
        compdesc = string.Empty;
    }
}


//多语言转换：转为2进制

[Serializable]
public class cfg_client_general_ltrans_dict : SerializableDictionary<string, cfg_client_general_ltrans>
{
    public cfg_client_general_ltrans_dict()
    {
    }
}

/// <summary>
/// Two-level text table: the outer ltrans_dict maps a string key to this record, and t maps a
/// second string key to a txt/rept pair, so a full lookup takes the outer key, then the inner key.
/// group and both text fields start as empty strings.
/// </summary>
[Serializable]
public class cfg_client_general_ltrans
{
    public string group;
    public cfg_client_general_t_dict t;
    public cfg_client_general_ltrans()
    {
        group = string.Empty;
        t = new cfg_client_general_t_dict();
    }
}

[Serializable]
public class cfg_client_general_t_dict : SerializableDictionary<string, cfg_client_general_t>
{
    public cfg_client_general_t_dict()
    {
    }
}

[Serializable]
public class cfg_client_general_t
{
    public string txt;
    public string rept;
    public cfg_client_general_t()
    {
        txt = string.Empty;
        rept = string.Empty;
    }
}

//npc配置


[Serializable]
public class cfg_client_general_npcprop
{
    public List<cfg_client_general_npc> npc;
    public cfg_client_general_npcprop()
    {
        npc = new List<cfg_client_general_npc>();

    }
}

/// <summary>
/// name is declared as an int, not a string. Only the list in cfg_client_general_npcprop is
/// initialized, and all three fields here default to 0.
/// </summary>
[Serializable]
public class cfg_client_general_npc
{
    public int id;
    public int name;
    public int achiveid;
    public cfg_client_general_npc()
    {
    }
}

//宠物


[Serializable]
public class cfg_client_general_pet
{
    /// <summary>
    /// Every member is a value type that stays at 0 unless assigned, including the float scale.
    /// </summary>
    public int id;
    public int obj;
    public int tpid;
    public int cid;
    public int lsbztpid;
    public int jptpid;
    public float scale;
    public int rad;
    public int y;
    public cfg_client_general_pet()
    {
    }
}

//座骑


[Serializable]
public class cfg_client_general_ride_dict : SerializableDictionary<int, cfg_client_general_ride>
{
    public cfg_client_general_ride_dict()
    {
    }
}

[Serializable]
public class cfg_client_general_ride
{
    public int id;
    public int obj;
    public cfg_client_general_ride()
    {
    }
}

//合成



[Serializable]
public class cfg_client_general_active_compose
{
    public List<cfg_client_general_info> info;
    public cfg_client_general_active_compose()
    {
        info = new List<cfg_client_general_info>();

    }
}


//配置类


[Serializable]
public class cfg_client_general_info : cfg_var_base
{
    /// <summary>
    /// Each int field starts at -22222 rather than 0. ContainsKey hands the field's current value
    /// to cfg_root_base.ContainsValue, so whether a key counts as present depends on that value,
    /// not only on the key name.
    /// </summary>
    public int id;
    public int itemid;
    public int recipe;
    public cfg_client_general_info()
    {
        id = -22222;
        itemid = -22222;
        recipe = -22222;
    }
    /// <summary>
    /// Returns 0 both when ContainsKey rejects the key and when the name is none of the three known
    /// ones, so this method alone cannot tell a stored 0 from a missing key.
    /// </summary>
    public override int GetInt(string key)
    {
        if (!ContainsKey(key)) return 0;
        switch (key)
        {
            case "id":
                return id;
            case "itemid":
                return itemid;
            case "recipe":
                return recipe;
          }
        return 0;
    }
    /// <summary>
    /// No member of this class is a string, so both branches yield string.Empty; the ContainsKey
    /// call still runs first.
    /// </summary>
    public override string GetStr(string key)
    {
        if (!ContainsKey(key)) return string.Empty;
        return string.Empty;
    }
    /// <summary>
    /// Returns null for every key, present or not, because no member is an int list; callers must
    /// check for null before using the result.
    /// </summary>
    public override List<int> GetIntList(string key)
    {
        if (!ContainsKey(key)) return null;
        return null;
    }
    /// <summary>
    /// Unknown names fall to default and return false. For a known name, the answer comes entirely
    /// from cfg_root_base.ContainsValue on that field's value. A field still holding its
    /// constructor value -22222 is passed in like any other value.
    /// </summary>
    public override bool ContainsKey(string key)
    {
        switch (key)
        {
            case "id":
                if (cfg_root_base.ContainsValue(this.id)) return true;
                break;
            case "itemid":
                if (cfg_root_base.ContainsValue(this.itemid)) return true;
                break;
            case "recipe":
                if (cfg_root_base.ContainsValue(this.recipe)) return true;
                break;
            default:
                break;
        }
        return false;
    }
    /// <summary>
    /// Boxes the matching int as an object. A null result means either an unknown name or a key
    /// that ContainsKey rejected.
    /// </summary>
    public override object GetObj(string key)
    {
        if (!ContainsKey(key)) return null;
        switch (key)
        {
            case "id":
                return id;
            case "itemid":
                return itemid;
            case "recipe":
                return recipe;
            default:
                return null;
        }
    }
    /// <summary>
    /// Builds names in the fixed order id, itemid, recipe, skipping each one that ContainsKey
    /// rejects. GetAllMemberObjs runs the same checks in the same order. As long as ContainsKey
    /// gives the same answers across both calls, position i in both lists refers to the same field.
    /// For example, if only id and recipe pass, the names are [id, recipe] and the values are [id's
    /// value, recipe's value].
    /// </summary>
    public override List<string> GetAllMemberNames()
    {
        List<string> li = new List<string>();
        if (ContainsKey("id")) li.Add("id");
        if (ContainsKey("itemid")) li.Add("itemid");
        if (ContainsKey("recipe")) li.Add("recipe");
        return li;
    }
    public override List<object> GetAllMemberObjs()
    {
        List<object> li = new List<object>();
        if (ContainsKey("id")) li.Add(id);
        if (ContainsKey("itemid")) li.Add(itemid);
        if (ContainsKey("recipe")) li.Add(recipe);
        return li;
    }
    /// <summary>
    /// Both attribute accessors return null for any key without consulting ContainsKey.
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


//时间历程


[Serializable]
public class cfg_client_general_time_mission
{
    /// <summary>
    /// A field initializer, not a constructor, creates this list. cfg_client_general_level_mission
    /// below holds the same record type, cfg_client_general_mis.
    /// </summary>
    public List<cfg_client_general_mis> mis = new List<cfg_client_general_mis>();
}

[Serializable]
public class cfg_client_general_mis
{
    public int itemid;
    public int lvl;
    public int campid;
    public int carrid;
    public int sex;
    public string type;
    public int par;
    public int cnt;
    public string link;
    public string act;
    public List<int> misid;
    public int gmis;
    public string desc;
    public string msg;
    public string img;
    /// <summary>
    /// campid, carrid and sex default to -1, while itemid, lvl, par, cnt and gmis default to 0, so
    /// code reading these fields has to allow for two different default values.
    /// </summary>
    public cfg_client_general_mis()
    {
        campid = -1;
        carrid = -1;
        sex = -1;
        type = string.Empty;
        link = string.Empty;
        act = string.Empty;
        misid = new List<int>();
        desc = string.Empty;
        msg = string.Empty;
        img = string.Empty;
    }
}

//等级历程

[Serializable]
public class cfg_client_general_level_mission
{
    public List<cfg_client_general_mis> mis = new List<cfg_client_general_mis>();
}


[Serializable]
public class cfg_client_general_active_convert
{
    /// <summary>
    /// Shares cfg_client_general_info with cfg_client_general_active_compose, so entries in both
    /// lists use the same three-key lookup.
    /// </summary>
    public List<cfg_client_general_info> info = new List<cfg_client_general_info>();
}

//披风进阶合成


[Serializable]
public class cfg_client_general_cloak_convert_compose
{
    public List<cfg_client_general_cloak_convert_compose_info> info;
    public cfg_client_general_cloak_convert_compose()
    {
        info = new List<cfg_client_general_cloak_convert_compose_info>();

    }
}


//配置类


[Serializable]
public class cfg_client_general_cloak_convert_compose_info : cfg_var_base
{
    /// <summary>
    /// Same accessor scheme as cfg_client_general_info, extended to seven int keys; every field
    /// starts at -22222.
    /// </summary>
    public int id;
    public int page;
    public int itemid;
    public int recipe;
    public int sex;
    public int chater;
    public int lvlmis;
    public cfg_client_general_cloak_convert_compose_info()
    {
        id = -22222;
        page = -22222;
        itemid = -22222;
        recipe = -22222;
        sex = -22222;
        chater = -22222;
        lvlmis = -22222;
    }
    /// <summary>
    /// Handles seven names and returns 0 for any other name or for a key that ContainsKey rejects.
    /// </summary>
    public override int GetInt(string key)
    {
        if (!ContainsKey(key)) return 0;
        switch (key)
        {
            case "id":
                return id;
            case "page":
                return page;
            case "itemid":
                return itemid;
            case "recipe":
                return recipe;
            case "sex":
                return sex;
            case "chater":
                return chater;
            case "lvlmis":
                return lvlmis;
          }
        return 0;
    }
    public override string GetStr(string key)
    {
        if (!ContainsKey(key)) return string.Empty;
        return string.Empty;
    }
    public override List<int> GetIntList(string key)
    {
        if (!ContainsKey(key)) return null;
        return null;
    }
    public override bool ContainsKey(string key)
    {
        switch (key)
        {
            case "id":
                if (cfg_root_base.ContainsValue(this.id)) return true;
                break;
            case "page":
                if (cfg_root_base.ContainsValue(this.page)) return true;
                break;
            case "itemid":
                if (cfg_root_base.ContainsValue(this.itemid)) return true;
                break;
            case "recipe":
                if (cfg_root_base.ContainsValue(this.recipe)) return true;
                break;
            case "sex":
                if (cfg_root_base.ContainsValue(this.sex)) return true;
                break;
            case "chater":
                if (cfg_root_base.ContainsValue(this.chater)) return true;
                break;
            case "lvlmis":
                if (cfg_root_base.ContainsValue(this.lvlmis)) return true;
                break;
            default:
                break;
        }
        return false;
    }
    public override object GetObj(string key)
    {
        if (!ContainsKey(key)) return null;
        switch (key)
        {
            case "id":
                return id;
            case "page":
                return page;
            case "itemid":
                return itemid;
            case "recipe":
                return recipe;
            case "sex":
                return sex;
            case "chater":
                return chater;
            case "lvlmis":
                return lvlmis;
            default:
                return null;
        }
    }
    /// <summary>
    /// Uses the order id, page, itemid, recipe, sex, chater, lvlmis, the same as GetAllMemberObjs
    /// below, so the two lists stay aligned index by index.
    /// </summary>
    public override List<string> GetAllMemberNames()
    {
        List<string> li = new List<string>();
        if (ContainsKey("id")) li.Add("id");
        if (ContainsKey("page")) li.Add("page");
        if (ContainsKey("itemid")) li.Add("itemid");
        if (ContainsKey("recipe")) li.Add("recipe");
        if (ContainsKey("sex")) li.Add("sex");
        if (ContainsKey("chater")) li.Add("chater");
        if (ContainsKey("lvlmis")) li.Add("lvlmis");
        return li;
    }
    public override List<object> GetAllMemberObjs()
    {
        List<object> li = new List<object>();
        if (ContainsKey("id")) li.Add(id);
        if (ContainsKey("page")) li.Add(page);
        if (ContainsKey("itemid")) li.Add(itemid);
        if (ContainsKey("recipe")) li.Add(recipe);
        if (ContainsKey("sex")) li.Add(sex);
        if (ContainsKey("chater")) li.Add(chater);
        if (ContainsKey("lvlmis")) li.Add(lvlmis);
        return li;
    }
    /// <summary>
    /// Returns null unconditionally, as does GetItemAttchks.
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



//物品界面合成数据


[Serializable]
public class cfg_client_general_compose
{
    /// <summary>
    /// tp is the only scalar. attchk, items and tmchk are lists of types declared elsewhere, each
    /// created empty, so a record with no entries iterates zero times.
    /// </summary>
    public int tp;
    public List<cfg_attchk_base> attchk;
    public List<cfg_client_general_compose_items> items;
    public List<cfg_tmchk> tmchk;
    public cfg_client_general_compose()
    {
        attchk = new List<cfg_attchk_base>();
        items = new List<cfg_client_general_compose_items>();
        tmchk = new List<cfg_tmchk>();
    }
}
