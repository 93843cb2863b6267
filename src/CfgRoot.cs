/*
 * Declares serializable record classes for activity view configuration: plain text descriptions,
 * an attribute check, and lists of integer content ids keyed by day, by world level and by special
 * broadcast. Records nest through lists; for example, days holds t entries that each pair a day
 * with its content ids. Every constructor sets its string fields to empty and its list fields to
 * new empty lists, so a default-built record has no null members, while int fields are left at
 * zero.
 */
using LitJson;
using System.Collections.Generic;
using System;

[System.Serializable]
public class cfg_client_activityview_opendesc {
    public string value;
    public cfg_client_activityview_opendesc() {
        value = string.Empty;
    }
}

[System.Serializable]
public class cfg_client_activityview_showdesc {
    public string value;
    public cfg_client_activityview_showdesc() {
        value = string.Empty;
    }
}

[System.Serializable]
public class cfg_client_activityview_attchk {
    public string name;
    /// <summary>
    /// Not set in the constructor, so it starts at zero until data assigns it.
    /// </summary>
    public int min;
    public cfg_client_activityview_attchk() {
        name = string.Empty;
    }
}

[System.Serializable]
public class cfg_client_activityview_days {
    public List<cfg_client_activityview_t> t;
    public cfg_client_activityview_days() {
        t = new List<cfg_client_activityview_t>();
    }
}

[System.Serializable]
public class cfg_client_activityview_t {
    public int day;
    public List<int> content;
    public cfg_client_activityview_t() {
        content = new List<int>();
    }
}

[System.Serializable]
public class cfg_client_activityview_worldlvls {
    public List<cfg_client_activityview_lvl> lvl;
    public cfg_client_activityview_worldlvls() {
        lvl = new List<cfg_client_activityview_lvl>();
    }
}

[System.Serializable]
public class cfg_client_activityview_lvl {
    public int lvl;
    public List<int> content;
    public cfg_client_activityview_lvl() {
        content = new List<int>();
    }
}

[System.Serializable]
public class cfg_client_activityview_special {
    public List<cfg_client_activityview_broad> broad;
    public cfg_client_activityview_special() {
        broad = new List<cfg_client_activityview_broad>();
    }
}

[System.Serializable]
public class cfg_client_activityview_broad {
    public int bid;
    public int loginbroad;
    public string chatdesc;
    public string opendesc;
    public List<cfg_client_activityview_reqcity> reqcity;
    /// <summary>
    /// Its element type, cfg_tmchk, sits outside the cfg_client_activityview_ naming group, unlike
    /// the other fields here.
    /// </summary>
    public List<cfg_tmchk> tmchk;
    public cfg_client_activityview_broad() {
        chatdesc = string.Empty;
        opendesc = string.Empty;
        reqcity = new List<cfg_client_activityview_reqcity>();
        tmchk = new List<cfg_tmchk>();
    }
}

[System.Serializable]
public class cfg_client_activityview_reqcity {
    public int id;
    public int hold;
    public int req;
    /// <summary>
    /// The body is empty because all three fields are ints, which already default to zero.
    /// </summary>
    public cfg_client_activityview_reqcity() {
    }
}

[System.Serializable]
public class cfg_client_activityview_specialdays {
    /// <summary>
    /// Uses the same element type as days.t, so both lists hold entries that pair a day with
    /// content ids.
    /// </summary>
    public List<cfg_client_activityview_t> t;
    public cfg_client_activityview_specialdays() {
        t = new List<cfg_client_activityview_t>();
    }
}
