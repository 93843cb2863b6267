/*
 * Holds a list of cfg_client_general_tp entries that starts empty. The class has the same shape as
 * transfer_show_buy_item.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_mdlg_skill_show_buy_item
{
    public List<cfg_client_general_tp> tp;
    public cfg_client_general_mdlg_skill_show_buy_item()
    {
        tp = new List<cfg_client_general_tp>();
    }
}
