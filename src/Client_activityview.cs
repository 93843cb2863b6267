/*
 * Defines the serializable tree for the client activity view config. A root holds five section
 * objects, and activitys holds an int-keyed dictionary of activity records; each record carries
 * strings, flags and lists of small nested entries. Constructors set every string to string.Empty
 * and create every list and section, so anything the data leaves out reads as empty rather than
 * null. DeserializeAll runs the dictionary step and then an empty public step, and the dictionary
 * step touches only activitys.a.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;


[System.Serializable]
public class cfg_client_activityview_root : cfg_root_base
{
    public cfg_client_activityview_activitys activitys;

    public cfg_client_activityview_days days;

    public cfg_client_activityview_worldlvls worldlvls;

    public cfg_client_activityview_special special;

    public cfg_client_activityview_specialdays specialdays;

    /// <summary>
    /// All five sections are created up front, so DeserializeAllDict can reach activitys.a on a
    /// freshly built root without a null check.
    /// </summary>
    public cfg_client_activityview_root()
    {
        activitys = new cfg_client_activityview_activitys();
        days = new cfg_client_activityview_days();
        worldlvls = new cfg_client_activityview_worldlvls();
        special = new cfg_client_activityview_special();
        specialdays = new cfg_client_activityview_specialdays();
    }

    public void DeserializeAll()
    {
        DeserializeAllDict();
        DeserializeAllPublic();
    }

    public void DeserializeAllDict()
    {
        {
            // Only this dictionary is finished here. Its values are plain record classes, not
            // dictionaries, so unlike the carrlvl root there is no loop over the values first.
            activitys.a.OnAfterDeserialize();
        }
    }

    public void DeserializeAllPublic()
    {
    }
}

[System.Serializable]
public class cfg_client_activityview_activitys
{
    public cfg_client_activityview_a_dict a;

    public cfg_client_activityview_activitys()
    {
        a = new cfg_client_activityview_a_dict();
    }
}

/// <summary>
/// Keyed by int; the activity-view parser registers activitys/a to be keyed by each record's int id
/// field.
/// </summary>
[System.Serializable]
public class cfg_client_activityview_a_dict : SerializableDictionary<int, cfg_client_activityview_a>
{
}

[System.Serializable]
public class cfg_client_activityview_a
{
    public int id;

    public string name;

    public bool ishort;

    public bool autoClk;

    public string frame;

    public string desc1;

    public string desc2;

    public string prize;

    public int lvls;

    public string need_lvl;

    public string need_peple;

    public string all_cnt;

    public string act_place;

    public string icon;

    public string iconimg;

    public List<cfg_tmchk> tmchk;

    public List<cfg_client_activityview_entry> entry;

    public List<cfg_client_activityview_drop> drop;

    public List<cfg_client_activityview_show> show;

    public List<cfg_client_activityview_showcall> showcall;

    public List<cfg_client_activityview_maxlvl> maxlvl;

    public List<cfg_client_activityview_minlvl> minlvl;

    public List<cfg_client_activityview_tpid> tpid;

    public List<cfg_client_activityview_opendesc> opendesc;

    public List<cfg_client_activityview_showdesc> showdesc;

    public int platid;

    public bool showicon;

    public string left_top_ico;

    public List<cfg_client_activityview_attchk> attchk;

    /// <summary>
    /// Int and bool fields keep their defaults when the data omits them; for example, platid and
    /// lvls stay 0, and ishort, autoClk and showicon stay false.
    /// </summary>
    public cfg_client_activityview_a()
    {
        name = string.Empty;
        frame = string.Empty;
        desc1 = string.Empty;
        desc2 = string.Empty;
        prize = string.Empty;
        need_lvl = string.Empty;
        need_peple = string.Empty;
        all_cnt = string.Empty;
        act_place = string.Empty;
        icon = string.Empty;
        iconimg = string.Empty;
        tmchk = new List<cfg_tmchk>();
        entry = new List<cfg_client_activityview_entry>();
        drop = new List<cfg_client_activityview_drop>();
        show = new List<cfg_client_activityview_show>();
        showcall = new List<cfg_client_activityview_showcall>();
        maxlvl = new List<cfg_client_activityview_maxlvl>();
        minlvl = new List<cfg_client_activityview_minlvl>();
        tpid = new List<cfg_client_activityview_tpid>();
        opendesc = new List<cfg_client_activityview_opendesc>();
        showdesc = new List<cfg_client_activityview_showdesc>();
        left_top_ico = string.Empty;
        attchk = new List<cfg_client_activityview_attchk>();
    }

}

[System.Serializable]
public class cfg_client_activityview_entry
{
    public string trans_npc;

    public int carr;

    /// <summary>
    /// If the data leaves them out, trans_npc stays string.Empty and carr stays 0.
    /// </summary>
    public cfg_client_activityview_entry()
    {
        trans_npc = string.Empty;
    }

}

[System.Serializable]
public class cfg_client_activityview_drop
{
    public List<int> items;

    /// <summary>
    /// The int list starts empty, so it can be iterated without a null check even when the data
    /// gives no items.
    /// </summary>
    public cfg_client_activityview_drop()
    {
        items = new List<int>();
    }

}

/// <summary>
/// show, showcall, maxlvl, minlvl and tpid each wrap one int value. The record's lists of them are
/// therefore lists of single numbers; for example, a minlvl list could hold entries with value 30
/// and 50.
/// </summary>
[System.Serializable]
public class cfg_client_activityview_show
{
    public int value;

}

[System.Serializable]
public class cfg_client_activityview_showcall
{
    public int value;

}

[System.Serializable]
public class cfg_client_activityview_maxlvl
{
    public int value;

}

[System.Serializable]
public class cfg_client_activityview_minlvl
{
    public int value;

}

[System.Serializable]
public class cfg_client_activityview_tpid
{
    public int value;

}
