using System;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

[Serializable]
public class cfg_client_general_tp
{
    public string type;
    public List<cfg_client_general_tp_itm> itm;
    public int tp;
    public List<int> pos;
    public List<cfg_client_general_tp_item> item;
    public int stntp;
    public int lvl;
    public int tpid;
    public List<int> badtpids;

    public cfg_client_general_tp()
    {
        this.type = string.Empty;
        this.itm = new List<cfg_client_general_tp_itm>();
        this.pos = new List<int>();
        this.item = new List<cfg_client_general_tp_item>();
        this.badtpids = new List<int>();
    }
}
