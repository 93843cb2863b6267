/*
 * Groups item rows under one type string. The constructor sets type to empty and creates the item
 * list, so neither is null on a new instance.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_mdlg_chainfo_show_buy_item_tp
{
    //交易购买主链界面中需要配置对应的提示按钮
    public string type;
    public List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item> item;
    public cfg_client_general_mdlg_chainfo_show_buy_item_tp()
    {
        type = string.Empty;
        item = new List<cfg_client_general_mdlg_chainfo_show_buy_item_tp_item>();
    }
}
