/*
 * Holds a list of its own tp entries, each grouping item rows under a type string. This type
 * differs from cfg_client_general_tp, and the list starts empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_mdlg_chainfo_show_buy_item
{
    public List<cfg_client_general_mdlg_chainfo_show_buy_item_tp> tp;
    public cfg_client_general_mdlg_chainfo_show_buy_item()
    {
        tp = new List<cfg_client_general_mdlg_chainfo_show_buy_item_tp>();
    }
}
