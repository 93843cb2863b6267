/*
 * Four int fields for one row, id, tpid, mktp and daycanbuy, all defaulting to 0.
 */
using System;


[Serializable]
public class cfg_client_general_mdlg_chainfo_show_buy_item_tp_item
{
    public int id;
    public int tpid;
    public int mktp;
    public int daycanbuy;
}
