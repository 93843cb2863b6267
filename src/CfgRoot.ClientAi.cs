/*
 * Defines a serializable configuration tree for client auto-battle data. The root holds an ai
 * node, which holds autobattle, which holds two lists of integer ids. Each constructor creates its
 * child object or empty list, so a freshly built tree has no null branches before any data is
 * filled in.
 */
using LitJson;
using System.Collections.Generic;
using System;

[System.Serializable]
public class cfg_client_ai_root : cfg_root_base {
    public cfg_client_ai_ai ai;
    public cfg_client_ai_root() {
        ai = new cfg_client_ai_ai();
    }
    public void DeserializeAll() {
        DeserializeAllDict();
        DeserializeAllPublic();
    }
    
    public void DeserializeAllDict() {
    }

    public void DeserializeAllPublic() {
    }

}
[System.Serializable]
public class cfg_client_ai_ai {
    public cfg_client_ai_autobattle autobattle;
    public cfg_client_ai_ai() {
        autobattle = new cfg_client_ai_autobattle();
    }
}

[System.Serializable]
public class cfg_client_ai_autobattle {
    public cfg_client_ai_hprecitms hprecitms;
    public cfg_client_ai_mprecitms mprecitms;
    public cfg_client_ai_autobattle() {
        hprecitms = new cfg_client_ai_hprecitms();
        mprecitms = new cfg_client_ai_mprecitms();
    }
}

[System.Serializable]
public class cfg_client_ai_hprecitms {
    /// <summary>
    /// Starts as an empty list rather than null, so readers can iterate it with no null check when
    /// no ids were loaded.
    /// </summary>
    public List<int> tpids;
    public cfg_client_ai_hprecitms() {
        tpids = new List<int>();
    }
}

[System.Serializable]
public class cfg_client_ai_mprecitms {
    /// <summary>
    /// Same shape as hprecitms.tpids: an integer id list that starts empty.
    /// </summary>
    public List<int> tpids;
    public cfg_client_ai_mprecitms() {
        tpids = new List<int>();
    }
}
